using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DRAMEREL.Domain.Cadastros.Entities;

namespace DRAMEREL.Infrastructure.Persistence.Mapping.Cadastros;

/// <summary>
/// Maps a product's margin and sale price in a price list. The row has no id of its own: a
/// product has at most one price per list.
/// </summary>
public class ProdutoTabelaPrecoMapping : IEntityTypeConfiguration<ProdutoTabelaPreco>
{
    public void Configure(EntityTypeBuilder<ProdutoTabelaPreco> builder)
    {
        builder.ToTable("ProdutoTabelaPreco");

        builder.HasKey(x => new { x.ProdutoId, x.TabelaPrecoId });

        builder.Property(x => x.Lucro)
            .IsRequired();

        builder.Property(x => x.PrecoVenda)
            .IsRequired();

        builder.HasOne(x => x.Produto)
            .WithMany(x => x.ProdutoTabelaPrecos)
            .HasForeignKey(x => x.ProdutoId);

        builder.HasOne(x => x.TabelaPreco)
            .WithMany(x => x.ProdutoTabelaPrecos)
            .HasForeignKey(x => x.TabelaPrecoId);
    }
}
