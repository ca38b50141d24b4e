/*
 * Configures the patient table: an application-assigned key, name, birth date, optional
 * observation and required links to a patient type and a race, each listing its patients.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DRAMEREL.Domain.Clinica.Entities;

namespace DRAMEREL.Infrastructure.Persistence.Mapping.Clinica;

/// <summary>
/// Lengths follow PacienteScope: name up to 200 characters, observation up to 5000.
/// </summary>
public class PacienteMapping : IEntityTypeConfiguration<Paciente>
{
    public void Configure(EntityTypeBuilder<Paciente> builder)
    {
        builder.ToTable("Paciente");

        builder.HasKey(x => x.Id);

        builder.Property(x => x.Id).IsRequired().ValueGeneratedNever();
        builder.Property(x => x.Nome).IsRequired().HasMaxLength(200);
        // It is listed without options, so the birth date's nullability follows its CLR type.
        builder.Property(x => x.DataNascimento);
        builder.Property(x => x.PacienteTipoId).IsRequired().ValueGeneratedNever();
        builder.Property(x => x.RacaId).IsRequired().ValueGeneratedNever();
        builder.Property(x => x.Observacao).IsRequired(false).HasMaxLength(5000);

        // The navigation is named Tipo while the key is PacienteTipoId, so the foreign key is
        // named explicitly.
        builder.HasOne(x => x.Tipo).WithMany(x => x.Pacientes).HasForeignKey(x => x.PacienteTipoId);
        builder.HasOne(x => x.Raca).WithMany(x => x.Pacientes).HasForeignKey(x => x.RacaId);
    }
}
