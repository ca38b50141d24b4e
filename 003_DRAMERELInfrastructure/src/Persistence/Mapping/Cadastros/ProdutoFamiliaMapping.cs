using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DRAMEREL.Domain.Cadastros.Entities;

namespace DRAMEREL.Infrastructure.Persistence.Mapping.Cadastros;

/// <summary>
/// Maps product families. Eliminado marks a removed family while its row stays in the table.
/// </summary>
public class ProdutoFamiliaMapping : IEntityTypeConfiguration<ProdutoFamilia>
{
    public void Configure(EntityTypeBuilder<ProdutoFamilia> builder)
    {
        builder.ToTable("ProdutoFamilia");

        builder.HasKey(x => x.Id);

        builder.Property(x => x.Id)
            .IsRequired()
            .ValueGeneratedNever();

        builder.Property(x => x.Nome)
            .IsRequired()
            .HasMaxLength(150);

        builder.Property(x => x.Eliminado)
            .IsRequired();

        // A product may have no family, so FamiliaId is optional.
        builder.HasMany(x => x.Produtos)
            .WithOne(x => x.Familia)
            .HasForeignKey(x => x.FamiliaId);
    }
}
