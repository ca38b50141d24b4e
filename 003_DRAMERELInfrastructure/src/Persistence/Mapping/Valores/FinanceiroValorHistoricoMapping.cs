/*
 * Keeps a dated amount for a FinanceiroValor in a one-to-one side table keyed by the parent's Id,
 * so a value has at most one such record.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DRAMEREL.Domain.Valores.Entities;

namespace DRAMEREL.Infrastructure.Persistence.Mapping.Valores;
public class FinanceiroValorHistoricoMapping : IEntityTypeConfiguration<FinanceiroValorHistorico>
{
    public void Configure(EntityTypeBuilder<FinanceiroValorHistorico> builder)
    {
        builder.ToTable("FinanceiroValorHistorico");

        builder.HasKey(x => x.FinanceiroValorId);

        // The database does not generate this value, so the caller copies the parent
        // FinanceiroValor's Id here.
        builder.Property(x => x.FinanceiroValorId)
            .IsRequired().ValueGeneratedNever();

        builder.Property(x => x.DataOperacao)
            .IsRequired();

        builder.Property(x => x.Valor)
            .IsRequired();

        builder.HasOne(x => x.FinanceiroValor)
            .WithOne(x => x.FinanceiroValorHistorico)
            .HasForeignKey<FinanceiroValorHistorico>(x => x.FinanceiroValorId);
    }
}
