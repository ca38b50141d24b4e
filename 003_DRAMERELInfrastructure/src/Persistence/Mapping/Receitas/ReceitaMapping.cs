/*
 * Maps Receita with an application-assigned Id and a required ProdutoId. Its Ingredientes and
 * Producoes relationships are configured from the dependent side, in ReceitaIngredienteMapping and
 * ProducaoMapping.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DRAMEREL.Domain.Receitas.Entities;

namespace DRAMEREL.Infrastructure.Persistence.Mapping.Receitas;

public class ReceitaMapping : IEntityTypeConfiguration<Receita>
{
    public void Configure(EntityTypeBuilder<Receita> builder)
    {
        builder.ToTable("Receita");

        builder.HasKey(x => x.Id);

        builder.Property(x => x.Id).IsRequired().ValueGeneratedNever();
        builder.Property(x => x.ProdutoId).IsRequired().ValueGeneratedNever();
        // No constraints apply, so nullability follows the property type.
        builder.Property(x => x.QuantidadeUnidade);
    }
}
