/*
 * Records which register opening a financial entry was posted in, joining Financeiro and
 * CaixaAbertura; the row has no separate id, and FinanceiroId serves as both key and one-to-one
 * foreign key.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DRAMEREL.Domain.CaixaDiario.Entities;

namespace DRAMEREL.Infrastructure.Persistence.Mapping.CaixaDiario;

/// <summary>
/// Keyed by FinanceiroId, so a financial entry belongs to one opening only.
/// </summary>
public class CaixaFinanceiroMapping : IEntityTypeConfiguration<CaixaFinanceiro>
{
    public void Configure(EntityTypeBuilder<CaixaFinanceiro> builder)
    {
        builder.ToTable("CaixaFinanceiro");

        builder.HasKey(x => x.FinanceiroId);

        builder.Property(x => x.FinanceiroId).IsRequired().ValueGeneratedNever();
        builder.Property(x => x.CaixaAberturaId).IsRequired().ValueGeneratedNever();

        builder.HasOne(x => x.CaixaAbertura).WithMany(x => x.CaixaFinanceiros).HasForeignKey(x => x.CaixaAberturaId);
        // HasForeignKey<CaixaFinanceiro> makes this row the dependent side, so the Financeiro must
        // exist before its link is saved.
        builder.HasOne(x => x.Financeiro).WithOne(x => x.CaixaFinanceiro).HasForeignKey<CaixaFinanceiro>(x => x.FinanceiroId);
    }
}
