using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DRAMEREL.Domain.Cadastros.Entities;

namespace DRAMEREL.Infrastructure.Persistence.Mapping.Cadastros;

/// <summary>
/// Maps the base-cost types a product's cost can be qualified by. Products are linked from
/// ProdutoMapping.
/// </summary>
public class TipoCustoBaseMapping : IEntityTypeConfiguration<TipoCustoBase>
{
    public void Configure(EntityTypeBuilder<TipoCustoBase> builder)
    {
        builder.ToTable("TipoCustoBase");

        builder.HasKey(x => x.Id);

        builder.Property(x => x.Id)
            .IsRequired()
            .ValueGeneratedNever();

        builder.Property(x => x.NomeCusto)
            .IsRequired()
            .HasMaxLength(100);

        // Optional and unbounded; IsRequired(false) overrides the plain string declaration,
        // which EF Core would otherwise read as required.
        builder.Property(x => x.Sigla)
            .IsRequired(false);

        builder.Property(x => x.ValorCusto)
            .IsRequired();

        builder.Property(x => x.CustoReferencia)
            .IsRequired();
    }
}
