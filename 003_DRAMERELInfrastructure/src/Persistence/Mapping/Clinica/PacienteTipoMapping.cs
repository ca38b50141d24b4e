/*
 * Configures the lookup table of patient types, which PacienteMapping references through the
 * required PacienteTipoId of each patient.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DRAMEREL.Domain.Clinica.Entities;

namespace DRAMEREL.Infrastructure.Persistence.Mapping.Clinica;

public class PacienteTipoMapping : IEntityTypeConfiguration<PacienteTipo>
{
    public void Configure(EntityTypeBuilder<PacienteTipo> builder)
    {
        builder.ToTable("PacienteTipo");

        builder.HasKey(x => x.Id);

        // The key is assigned by the application; the database never generates it.
        builder.Property(x => x.Id).IsRequired().ValueGeneratedNever();
        // PacienteTipoScope caps the name at 100 characters.
        builder.Property(x => x.NomeTipo).IsRequired().HasMaxLength(100);
    }
}
