/*
 * Configures the lookup table of races, which PacienteMapping references through the required
 * RacaId of each patient.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DRAMEREL.Domain.Clinica.Entities;

namespace DRAMEREL.Infrastructure.Persistence.Mapping.Clinica;

public class RacaMapping : IEntityTypeConfiguration<Raca>
{
    public void Configure(EntityTypeBuilder<Raca> builder)
    {
        builder.ToTable("Raca");

        builder.HasKey(x => x.Id);

        // The key is assigned by the application; the database never generates it.
        builder.Property(x => x.Id).IsRequired().ValueGeneratedNever();
        // RacaScope caps the name at 100 characters.
        builder.Property(x => x.NomeRaca).IsRequired().HasMaxLength(100);
    }
}
