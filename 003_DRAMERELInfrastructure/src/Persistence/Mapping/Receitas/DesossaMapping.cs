/*
 * Maps Desossa, which joins a Lancamento to two movement records and the DesossaPeca used, and
 * stores the piece weight. All ids are assigned by the application.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DRAMEREL.Domain.Receitas.Entities;

namespace DRAMEREL.Infrastructure.Persistence.Mapping.Receitas;

public class DesossaMapping : IEntityTypeConfiguration<Desossa>
{
    public void Configure(EntityTypeBuilder<Desossa> builder)
    {
        builder.ToTable("Desossa");

        // LancamentoId is both the key and the foreign key. A Lancamento can therefore have at
        // most one Desossa row, even though its Desossas side is mapped as a collection.
        builder.HasKey(d => d.LancamentoId);

        builder.Property(d => d.LancamentoId).IsRequired().ValueGeneratedNever();

        builder.Property(d => d.DesossaPecaId).IsRequired().ValueGeneratedNever();
        builder.Property(d => d.MovimentacaoPecaId).IsRequired().ValueGeneratedNever();
        builder.Property(d => d.MovimentacaoCorteId).IsRequired().ValueGeneratedNever();
        builder.Property(d => d.PesoPeca).IsRequired();

        builder.HasOne(d => d.Lancamento).WithMany(p => p.Desossas).HasForeignKey(p => p.LancamentoId);
        // Each movement id has its own inverse collection, DesossaPecas or DesossaCortes, so EF
        // keeps the two relationships separate.
        builder.HasOne(d => d.MovimentacaoPeca).WithMany(p => p.DesossaPecas).HasForeignKey(p => p.MovimentacaoPecaId);
        builder.HasOne(d => d.MovimentacaoCorte).WithMany(p => p.DesossaCortes).HasForeignKey(p => p.MovimentacaoCorteId);
        // DesossaPeca has no navigation back to Desossa, so WithMany() is called without an
        // argument.
        builder.HasOne(d => d.Peca).WithMany().HasForeignKey(p => p.DesossaPecaId);
    }
}
