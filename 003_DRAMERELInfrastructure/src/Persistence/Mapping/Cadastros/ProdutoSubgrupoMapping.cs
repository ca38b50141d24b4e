using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DRAMEREL.Domain.Cadastros.Entities;

namespace DRAMEREL.Infrastructure.Persistence.Mapping.Cadastros;

/// <summary>
/// Maps product subgroups. Eliminado marks a removed subgroup while its row stays in the table.
/// </summary>
public class ProdutoSubgrupoMapping : IEntityTypeConfiguration<ProdutoSubgrupo>
{
    public void Configure(EntityTypeBuilder<ProdutoSubgrupo> builder)
    {
        builder.ToTable("ProdutoSubgrupo");

        builder.HasKey(x => x.Id);

        builder.Property(x => x.Id)
            .IsRequired()
            .ValueGeneratedNever();

        builder.Property(x => x.NomeSubgrupo)
            .IsRequired()
            .HasMaxLength(150);

        builder.Property(x => x.Eliminado)
            .IsRequired();

        // A product may have no subgroup, so ProdutoSubgrupoId is optional.
        builder.HasMany(x => x.Produtos)
            .WithOne(x => x.ProdutoSubgrupo)
            .HasForeignKey(x => x.ProdutoSubgrupoId);
    }
}
