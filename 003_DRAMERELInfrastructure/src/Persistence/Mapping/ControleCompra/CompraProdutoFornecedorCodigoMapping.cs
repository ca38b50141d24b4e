/*
 * Stores, for a Fornecedor, its CodigoProdutoFornecedor for a Produto, together with a
 * FracaoVenda. Each row links one Produto to one Fornecedor, and the application supplies all
 * three ids.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DRAMEREL.Domain.ControleCompra.Entities;

namespace DRAMEREL.Infrastructure.Persistence.Mapping.ControleCompra;

public class CompraProdutoFornecedorCodigoMapping : IEntityTypeConfiguration<CompraProdutoFornecedorCodigo>
{
    public void Configure(EntityTypeBuilder<CompraProdutoFornecedorCodigo> builder)
    {
        builder.ToTable("CompraProdutoFornecedorCodigo");

        builder.HasKey(x => x.Id);

        builder.Property(x => x.Id).IsRequired().ValueGeneratedNever();

        builder.Property(x => x.ProdutoId).IsRequired().ValueGeneratedNever();

        builder.Property(x => x.FornecedorId).IsRequired().ValueGeneratedNever();

        builder.Property(x => x.CodigoProdutoFornecedor)
            .IsRequired()
            .HasMaxLength(100);

        builder.Property(x => x.FracaoVenda).IsRequired();

        builder.HasOne(x => x.Produto)
            .WithMany(x => x.CompraProdutoFornecedorCodigos)
            .HasForeignKey(x => x.ProdutoId);

        builder.HasOne(x => x.Fornecedor)
            .WithMany(x => x.CompraProdutoFornecedorCodigos)
            .HasForeignKey(x => x.FornecedorId);

        // A Fornecedor can use each CodigoProdutoFornecedor only once, so saving a second row with
        // the same pair fails at the database, while one Produto may still have several codes.
        builder.HasIndex(x => new { x.FornecedorId, x.CodigoProdutoFornecedor })
            .IsUnique();
        
        // ProdutoId is not the leading column of the unique index, so it gets its own index for
        // lookups by Produto.
        builder.HasIndex(x => x.ProdutoId);
    }
}
