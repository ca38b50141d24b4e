/*
 * Stores one supplier's answer for one product in a quotation: quantity, bonus, price and the
 * gross, discount, net, substitution and IPI totals. Each row hangs off a CotacaoFornecedor link,
 * and its items are reached through that link's Produtos collection.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DRAMEREL.Domain.ControleCotacao.Entities;

namespace DRAMEREL.Infrastructure.Persistence.Mapping.ControleCotacao;

public class CotacaoFornecedorProdutoMapping : IEntityTypeConfiguration<CotacaoFornecedorProduto>
{
    /// <inheritdoc />
    public void Configure(EntityTypeBuilder<CotacaoFornecedorProduto> builder)
    {
        builder.ToTable(nameof(CotacaoFornecedorProduto));
        // The key is the pair of supplier link and product, so each pair can appear only once. For
        // example, link 7 with product 3 holds a single row, and adding that pair again conflicts
        // with the key.
        builder.HasKey(x => new
        {
            x.CotacaoFornecedorId,
            x.ProdutoId
        });

        builder.Property(x => x.CotacaoFornecedorId)
            .IsRequired()
            .ValueGeneratedNever();

        builder.Property(x => x.ProdutoId)
            .IsRequired()
            .ValueGeneratedNever();

        builder.Property(x => x.Quantidade)
            .IsRequired();

        builder.Property(x => x.Bonificacao)
            .IsRequired();

        builder.Property(x => x.Preco)
            .IsRequired();

        builder.Property(x => x.TotalBruto)
            .IsRequired();

        builder.Property(x => x.TotalDesconto)
            .IsRequired();

        builder.Property(x => x.TotalLiquido)
            .IsRequired();

        builder.Property(x => x.TotalSubstituicao)
            .IsRequired();

        builder.Property(x => x.TotalIpi)
            .IsRequired();

        builder.HasOne(x => x.CotacaoFornecedor)
            .WithMany(x => x.Produtos)
            .HasForeignKey(x => x.CotacaoFornecedorId);

        builder.HasOne(x => x.Produto)
            .WithMany(x => x.CotacoesFornecedores)
            .HasForeignKey(x => x.ProdutoId);
    }
}
