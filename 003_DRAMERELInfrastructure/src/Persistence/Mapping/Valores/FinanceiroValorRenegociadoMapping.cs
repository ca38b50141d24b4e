/*
 * Records a renegotiated FinanceiroValor with its corrected balance. The row shares the
 * FinanceiroValor's key and points at its FinanceiroRenegociacao.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DRAMEREL.Domain.Valores.Entities;

namespace DRAMEREL.Infrastructure.Persistence.Mapping.Valores;

public class FinanceiroValorRenegociadoMapping : IEntityTypeConfiguration<FinanceiroValorRenegociado>
{
    public void Configure(EntityTypeBuilder<FinanceiroValorRenegociado> builder)
    {
        builder.ToTable("FinanceiroValorRenegociado");

        // Using FinanceiroValorId as the key makes this a shared-key one-to-one, so a value can
        // have at most one renegotiated row.
        builder.HasKey(x => x.FinanceiroValorId);

        builder.Property(x => x.FinanceiroValorId).IsRequired().ValueGeneratedNever();
        builder.Property(x => x.FinanceiroRenegociacaoId).IsRequired().ValueGeneratedNever();
        builder.Property(x => x.SaldoCorrigido).IsRequired();

        builder.HasOne(x => x.FinanceiroValor)
            .WithOne(x => x.Renegociado)
            .HasForeignKey<FinanceiroValorRenegociado>(x => x.FinanceiroValorId);

        // No HasForeignKey is given here. EF's naming convention, the navigation name plus Id,
        // matches FinanceiroRenegociacaoId as the foreign key.
        builder.HasOne(x => x.FinanceiroRenegociacao)
            .WithMany(x => x.FinanceiroValoresRenegociados);
    }
}
