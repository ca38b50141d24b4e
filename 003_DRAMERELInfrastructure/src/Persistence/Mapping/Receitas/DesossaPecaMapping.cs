/*
 * Maps DesossaPeca, a named piece tied to one Produto. Its Id is assigned by the application.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DRAMEREL.Domain.Receitas.Entities;

namespace DRAMEREL.Infrastructure.Persistence.Mapping.Receitas;

public class DesossaPecaMapping : IEntityTypeConfiguration<DesossaPeca>
{
    public void Configure(EntityTypeBuilder<DesossaPeca> builder)
    {
        builder.ToTable("DesossaPeca");

        builder.HasKey(d => d.Id);

        builder.Property(d => d.Id).IsRequired().ValueGeneratedNever();
        // The column holds at most 150 characters.
        builder.Property(d => d.NomePeca).IsRequired().HasMaxLength(150);
        builder.Property(d => d.ProdutoId).IsRequired().ValueGeneratedNever();
        // A row inserted without an explicit value takes false from the database default.
        builder.Property(d => d.Eliminado).IsRequired().HasDefaultValue(false);

        builder.HasOne(d => d.Produto).WithMany(x => x.DesossaPecas).HasForeignKey(d => d.ProdutoId);
    }
}
