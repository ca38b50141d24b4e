/*
 * Maps the products requested in a quotation, one row per item. Each row has its own Id set by the
 * application, a required quotation, a required product and a quantity. The key is Id alone, so
 * this mapping sets no uniqueness on the quotation and product pair, unlike the supplier pricing
 * rows.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DRAMEREL.Domain.ControleCotacao.Entities;

namespace DRAMEREL.Infrastructure.Persistence.Mapping.ControleCotacao;

public class CotacaoProdutoMapping : IEntityTypeConfiguration<CotacaoProduto>
{
    /// <inheritdoc />
    public void Configure(EntityTypeBuilder<CotacaoProduto> builder)
    {
        builder.ToTable(nameof(CotacaoProduto));
        builder.HasKey(x => x.Id);

        builder.Property(x => x.Id)
            .IsRequired()
            .ValueGeneratedNever()
            .IsUnicode();

        builder.Property(x => x.CotacaoId)
            .IsRequired()
            .ValueGeneratedNever();

        builder.Property(x => x.ProdutoId)
            .IsRequired()
            .ValueGeneratedNever();

        builder.Property(x => x.Quantidade)
            .IsRequired();

        builder.HasOne(x => x.Produto)
            .WithMany(x => x.Cotacoes)
            .HasForeignKey(x => x.ProdutoId);

        builder.HasOne(x => x.Cotacao)
            .WithMany(x => x.Produtos)
            .HasForeignKey(x => x.CotacaoId);
    }
}
