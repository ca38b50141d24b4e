using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DRAMEREL.Domain.Cadastros.Entities;

namespace DRAMEREL.Infrastructure.Persistence.Mapping.Cadastros;

/// <summary>
/// Maps a product's add-ons per company, with the quantity and price of each. Deleting the
/// product or the company deletes its rows.
/// </summary>
public class ProdutoAdicionalMapping : IEntityTypeConfiguration<ProdutoAdicional>
{
    public void Configure(EntityTypeBuilder<ProdutoAdicional> builder)
    {
        builder.ToTable("ProdutoAdicional");

        builder.HasKey(x => x.Id);

        builder.Property(x => x.Id)
            .IsRequired()
            .ValueGeneratedNever();

        builder.Property(x => x.ProdutoId)
            .IsRequired();

        builder.Property(x => x.EmpresaId)
            .IsRequired();

        builder.Property(x => x.Quantidade)
            .IsRequired();

        builder.Property(x => x.Preco)
            .IsRequired();

        builder.HasOne(x => x.Produto)
            .WithMany(x => x.ProdutosAdicionais)
            .HasForeignKey(x => x.ProdutoId);

        builder.HasOne(x => x.Empresa)
            .WithMany(x => x.ProdutosAdicionais)
            .HasForeignKey(x => x.EmpresaId);
    }
}
