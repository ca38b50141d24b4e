/*
 * Stores a required free-text note of up to 500 characters for a FinanceiroValor in a one-to-one
 * table that shares the parent's key. The parent reaches it through its Observacao navigation.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DRAMEREL.Domain.Valores.Entities;

namespace DRAMEREL.Infrastructure.Persistence.Mapping.Valores;
public class FinanceiroValorObservacaoMapping : IEntityTypeConfiguration<FinanceiroValorObservacao>
{
    public void Configure(EntityTypeBuilder<FinanceiroValorObservacao> builder)
    {
        builder.ToTable("FinanceiroValorObservacao");

        builder.HasKey(x => x.FinanceiroValorId);

        // This value must be supplied in code and must match the parent's Id.
        builder.Property(x => x.FinanceiroValorId)
            .IsRequired().ValueGeneratedNever();

        builder.Property(x => x.Observacao)
            .IsRequired()
            .HasMaxLength(500);

        builder.HasOne(x => x.FinanceiroValor)
            .WithOne(x => x.Observacao)
            .HasForeignKey<FinanceiroValorObservacao>(x => x.FinanceiroValorId);
    }
}
