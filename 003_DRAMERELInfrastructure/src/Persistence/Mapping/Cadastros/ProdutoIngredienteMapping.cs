/*
 * Configures how EF Core stores ProdutoIngrediente rows: a join table keyed by the pair of
 * produced-product and ingredient ids, carrying a required quantity, with one navigation to each
 * side.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DRAMEREL.Domain.Cadastros.Entities;

namespace DRAMEREL.Infrastructure.Persistence.Mapping.Cadastros;

public class ProdutoIngredienteMapping : IEntityTypeConfiguration<ProdutoIngrediente>
{
    public void Configure(EntityTypeBuilder<ProdutoIngrediente> builder)
    {
        builder.ToTable("ProdutoIngrediente");

        // Composite key: a given ingredient can appear only once per produced product, so saving a
        // duplicate pair fails.
        builder.HasKey(x => new { x.ProdutoProduzidoId, x.ProdutoIngredienteId });

        builder.Property(x => x.ProdutoProduzidoId)
            .IsRequired()
            .ValueGeneratedNever();

        builder.Property(x => x.ProdutoIngredienteId)
            .IsRequired()
            .ValueGeneratedNever();

        builder.Property(x => x.Quantidade)
            .IsRequired();

        builder.HasOne(x => x.ProdutoProduzido)
            .WithMany(x => x.Ingredientes)
            .HasForeignKey(x => x.ProdutoProduzidoId);

        builder.HasOne(x => x.Ingrediente)
            .WithMany(x => x.Receitas)
            .HasForeignKey(x => x.ProdutoIngredienteId);
    }
}
