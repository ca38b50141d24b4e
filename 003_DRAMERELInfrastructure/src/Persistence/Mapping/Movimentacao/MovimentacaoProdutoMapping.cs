/*
 * Maps the product lines of a stock movement; the table is MovimentacaoEstoqueProduto, not the
 * class name. Each line links one movement and one product.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.Movimentacao.Entities;

namespace DRAMEREL.Infrastructure.Persistence.Mapping.Movimentacao
{
    public class MovimentacaoProdutoMapping : IEntityTypeConfiguration<MovimentacaoProduto>
    {
        public void Configure(EntityTypeBuilder<MovimentacaoProduto> builder)
        {
            builder.ToTable("MovimentacaoEstoqueProduto");
            builder.HasKey(x => x.Id);

            builder.Property(x => x.Id)
                .IsRequired()
                .ValueGeneratedNever();

            builder.Property(x => x.ProdutoId)
                .IsRequired()
                .ValueGeneratedNever();

            builder.Property(x => x.Quantidade)
                .IsRequired();

            builder.Property(x => x.Preco)
                .IsRequired();

            // Total is stored as its own column and nothing here derives it, so a line with
            // Quantidade 3 and Preco 10 keeps whatever Total the caller set, such as 30.
            builder.Property(x => x.Total)
                .IsRequired();
            
            // MovimentacaoId gets no property setup and follows convention.
            builder.HasOne(x => x.Movimentacao)
                .WithMany(y => y.Produtos)
                .HasForeignKey(x => x.MovimentacaoId);
            
            builder.HasOne(x => x.Produto)
                .WithMany(y => y.MovimentacoesProduto)
                .HasForeignKey(x => x.ProdutoId);
        }
    }
}
