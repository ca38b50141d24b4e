using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DRAMEREL.Domain.Agenda.Entities;

namespace DRAMEREL.Infrastructure.Persistence.Mapping.Agenda;

/// <summary>
/// Maps appointment types. Eliminado hides a type while its row and appointments stay.
/// </summary>
public class CompromissoTipoMapping : IEntityTypeConfiguration<CompromissoTipo>
{
    public void Configure(EntityTypeBuilder<CompromissoTipo> builder)
    {
        builder.ToTable("CompromissoTipo");

        builder.HasKey(x => x.Id);

        builder.Property(x => x.Id)
            .IsRequired()
            .ValueGeneratedNever();

        // Same 200-character limit as CompromissoScope and the resource name.
        builder.Property(x => x.NomeTipo)
            .IsRequired()
            .HasMaxLength(200);

        // ARGB value packed by Color.ToArgb.
        builder.Property(x => x.Cor)
            .IsRequired();

        builder.Property(x => x.Eliminado)
            .IsRequired();

        builder.HasMany(x => x.Compromissos)
            .WithOne(x => x.CompromissoTipo)
            .HasForeignKey(x => x.CompromissoTipoId);
    }
}
