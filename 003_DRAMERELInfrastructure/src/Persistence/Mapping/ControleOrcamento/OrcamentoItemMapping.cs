/*
 * Configures budget item rows, each belonging to one budget's Itens collection and pointing to a
 * product. An item stores quantity, unit price, four totals and its position, all required, plus
 * an optional note.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DRAMEREL.Domain.ControleOrcamento.Entities;

namespace DRAMEREL.Infrastructure.Persistence.Mapping.ControleOrcamento;

/// <summary>
/// Items of a budget, listed in NumeroOrdem order.
/// </summary>
public class OrcamentoItemMapping : IEntityTypeConfiguration<OrcamentoItem>
{
    public void Configure(EntityTypeBuilder<OrcamentoItem> builder)
    {
        builder.ToTable("OrcamentoItem");

        builder.HasKey(x => x.Id);
        builder.Property(x => x.Id).IsRequired().ValueGeneratedNever();
        builder.Property(x => x.OrcamentoId).IsRequired().ValueGeneratedNever();
        builder.Property(x => x.ProdutoId).IsRequired().ValueGeneratedNever();
        builder.Property(x => x.Quantidade).IsRequired();
        builder.Property(x => x.Preco).IsRequired();
        // The four totals are plain stored columns; the database derives none of them from
        // Quantidade and Preco.
        builder.Property(x => x.TotalBruto).IsRequired();
        builder.Property(x => x.TotalDesconto).IsRequired();
        builder.Property(x => x.TotalAcrescimo).IsRequired();
        builder.Property(x => x.TotalLiquido).IsRequired();
        builder.Property(x => x.NumeroOrdem).IsRequired();
        // The note is the sale item's note, which VendaItemObservacao holds in 500 characters.
        builder.Property(x => x.Observacao).IsRequired(false).HasMaxLength(500);

        builder.HasOne(x => x.Orcamento).WithMany(x => x.Itens).HasForeignKey(x => x.OrcamentoId);
        // WithMany() has no navigation here, because Produto has no collection of budget items.
        builder.HasOne(x => x.Produto).WithMany().HasForeignKey(x => x.ProdutoId);
    }
}
