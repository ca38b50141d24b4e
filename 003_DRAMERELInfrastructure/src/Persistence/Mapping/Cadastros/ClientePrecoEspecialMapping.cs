/*
 * Stores a special sale price per client and product. The key is that pair, so each client has at
 * most one price for a given product, and a duplicate pair fails on insert.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DRAMEREL.Domain.Cadastros.Entities;

namespace DRAMEREL.Infrastructure.Persistence.Mapping.Cadastros;


public class ClientePrecoEspecialMapping : IEntityTypeConfiguration<ClientePrecoEspecial>
{
    public void Configure(EntityTypeBuilder<ClientePrecoEspecial> builder)
    {
        builder.ToTable(nameof(ClientePrecoEspecial));

        builder.HasKey(x => new { x.ClienteId, x.ProdutoId });

        builder.Property(x => x.ClienteId).IsRequired();
        builder.Property(x => x.ClienteId).ValueGeneratedNever();

        builder.Property(x => x.ProdutoId).IsRequired();
        builder.Property(x => x.ProdutoId).ValueGeneratedNever();

        builder.Property(x => x.PrecoVenda).IsRequired();

        // Both key parts are also foreign keys, so a row needs an existing client and product.
        // Each side lists its rows through PrecosEspeciais.
        builder.HasOne(x => x.Cliente).WithMany(x => x.PrecosEspeciais).HasForeignKey(x => x.ClienteId);
        builder.HasOne(x => x.Produto).WithMany(x => x.PrecosEspeciais).HasForeignKey(x => x.ProdutoId);
    }
}
