/*
 * Stores the cut percentages of a DesossaPeca, one row per pair of piece and product. The row
 * appears in the piece's Cortes and in the product's DesossaPecasCortes.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DRAMEREL.Domain.Receitas.Entities;

namespace DRAMEREL.Infrastructure.Persistence.Mapping.Receitas;

public class DesossaPecaCorteMapping : IEntityTypeConfiguration<DesossaPecaCorte>
{
    public void Configure(EntityTypeBuilder<DesossaPecaCorte> builder)
    {
        builder.ToTable("DesossaPecaCorte");

        // The composite key allows a product to appear only once per piece, so a second row for
        // the same pair fails on the key.
        builder.HasKey(d => new { d.DesossaPecaId, d.ProdutoId });

        builder.Property(d => d.DesossaPecaId).IsRequired().ValueGeneratedNever();
        builder.Property(d => d.ProdutoId).IsRequired().ValueGeneratedNever();
        builder.Property(d => d.Porcentagem).IsRequired();

        builder.HasOne(d => d.Produto).WithMany(x => x.DesossaPecasCortes).HasForeignKey(d => d.ProdutoId);
        builder.HasOne(d => d.DesossaPeca).WithMany(x => x.Cortes).HasForeignKey(d => d.DesossaPecaId);
    }
}
