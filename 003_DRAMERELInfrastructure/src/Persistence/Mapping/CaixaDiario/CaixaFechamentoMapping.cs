/*
 * Stores a register closing with its date, optional note, TrocoProximoCaixa and the five
 * Valor…Informado amounts, posted under a Lancamento; its primary key is also the foreign key to
 * CaixaAbertura, making closing and opening one-to-one.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DRAMEREL.Domain.CaixaDiario.Entities;

namespace DRAMEREL.Infrastructure.Persistence.Mapping.CaixaDiario;

/// <summary>
/// The closing shares the opening's key, so an opening is closed at most once.
/// </summary>
public class CaixaFechamentoMapping : IEntityTypeConfiguration<CaixaFechamento>
{
    public void Configure(EntityTypeBuilder<CaixaFechamento> builder)
    {
        builder.ToTable("CaixaFechamento");

        builder.HasKey(x => x.CaixaAberturaId);

        // Never generated, because the closing takes the Id of an existing opening, which must
        // already be saved or be saved in the same SaveChanges.
        builder.Property(x => x.CaixaAberturaId).IsRequired().ValueGeneratedNever();
        builder.Property(x => x.LancamentoId).IsRequired().ValueGeneratedNever();
        builder.Property(x => x.DataFechamento).IsRequired();
        builder.Property(x => x.Observacao).IsRequired(false).HasMaxLength(1000);
        builder.Property(x => x.TrocoProximoCaixa).IsRequired();
        builder.Property(x => x.ValorDinheiroInformado).IsRequired();
        builder.Property(x => x.ValorCartaoInformado).IsRequired();
        builder.Property(x => x.ValorPrazoInformado).IsRequired();
        builder.Property(x => x.ValorChequeInformado).IsRequired();
        builder.Property(x => x.ValorBancarioInformado).IsRequired();

        builder.HasOne(x => x.CaixaAbertura).WithOne(x => x.CaixaFechamento).HasForeignKey<CaixaFechamento>(x => x.CaixaAberturaId);
        // WithMany() has no navigation here, because Lancamento exposes no collection of closings,
        // unlike the opening's link to its Lancamento.
        builder.HasOne(x => x.Lancamento).WithMany().HasForeignKey(x => x.LancamentoId);
    }
}
