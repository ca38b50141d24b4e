/*
 * Maps InventarioProduto, the link between Inventario and Produto. Each row stores the quantity,
 * the cost and sale prices, and their totals for one product in one inventory.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DRAMEREL.Domain.ControleInventario.Entities;

namespace DRAMEREL.Infrastructure.Persistence.Mapping.ControleInventario;

public class InventarioProdutoMapping : IEntityTypeConfiguration<InventarioProduto>
{
    public void Configure(EntityTypeBuilder<InventarioProduto> builder)
    {
        builder.ToTable(nameof(InventarioProduto));
        
        // The composite key lets a product appear only once per inventory; counting it again has
        // to update the existing row.
        builder.HasKey(x => new { x.InventarioId, x.ProdutoId}); 
        builder.Property(x => x.InventarioId).IsRequired().ValueGeneratedNever();
        builder.Property(x => x.ProdutoId).IsRequired().ValueGeneratedNever();
        builder.Property(x => x.Quantidade).IsRequired();
        builder.Property(x => x.Preco).IsRequired();
        // Total and TotalVenda are stored values, not computed here, so code that changes
        // Quantidade or a price must keep them in step.
        builder.Property(x => x.Total).IsRequired();
        builder.Property(x => x.PrecoVenda).IsRequired();
        builder.Property(x => x.TotalVenda).IsRequired();
        
        builder.HasOne(x => x.Inventario).WithMany(x => x.Produtos).HasForeignKey(x => x.InventarioId);
        builder.HasOne(x => x.Produto).WithMany(x => x.InventarioProdutos).HasForeignKey(x => x.ProdutoId);
    }
}
