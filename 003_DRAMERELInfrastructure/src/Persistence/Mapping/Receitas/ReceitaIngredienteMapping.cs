/*
 * Maps each ingredient line of a Receita, recording which Produto it uses, the quantity and its
 * TipoIngrediente.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DRAMEREL.Domain.Receitas.Entities;

namespace DRAMEREL.Infrastructure.Persistence.Mapping.Receitas;

public class ReceitaIngredienteMapping : IEntityTypeConfiguration<ReceitaIngrediente>
{
    public void Configure(EntityTypeBuilder<ReceitaIngrediente> builder)
    {
        builder.ToTable("ReceitaIngrediente");

        // The key is the line's own Id, not the Receita/Produto pair, so the same product may
        // appear on several lines of one recipe.
        builder.HasKey(x => x.Id);

        builder.Property(x => x.Id).IsRequired().ValueGeneratedNever();
        builder.Property(x => x.ReceitaId).IsRequired();
        builder.Property(x => x.ProdutoId).IsRequired();
        builder.Property(x => x.Quantidade).IsRequired();
        // This property has no constraints, so its nullability and column type follow its CLR
        // type.
        builder.Property(x => x.TipoIngrediente);

        builder.HasOne(x => x.Receita)
            .WithMany(x => x.Ingredientes)
            .HasForeignKey(x => x.ReceitaId);

        builder.HasOne(x => x.Produto)
            .WithMany(x => x.ReceitaIngredientes)
            .HasForeignKey(x => x.ProdutoId);
    }
}
