/*
 * Configures the appointment table with three required links, to the billed client, the patient
 * and the posting Lancamento, each side listing appointments in an Atendimentos collection; all
 * keys are assigned by the application.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DRAMEREL.Domain.Clinica.Entities;

namespace DRAMEREL.Infrastructure.Persistence.Mapping.Clinica;

/// <summary>
/// One appointment of a patient, billed to a client and posted under its own Lancamento.
/// </summary>
public class AtendimentoMapping : IEntityTypeConfiguration<Atendimento>
{
    public void Configure(EntityTypeBuilder<Atendimento> builder)
    {
        builder.ToTable("Atendimento");

        builder.HasKey(x => x.Id);

        builder.Property(x => x.Id).IsRequired().ValueGeneratedNever();
        builder.Property(x => x.ClienteId).IsRequired().ValueGeneratedNever();
        builder.Property(x => x.PacienteId).IsRequired().ValueGeneratedNever();
        builder.Property(x => x.LancamentoId).IsRequired().ValueGeneratedNever();
        // Prontuario is optional and unbounded; TemAnexo is a stored flag kept beside the
        // AtendimentoAnexo rows, and the mapping does not tie the two together.
        builder.Property(x => x.Prontuario).IsRequired(false);
        builder.Property(x => x.TemAnexo).IsRequired();

        builder.HasOne(x => x.Cliente).WithMany(x => x.Atendimentos).HasForeignKey(x => x.ClienteId);
        builder.HasOne(x => x.Paciente).WithMany(x => x.Atendimentos).HasForeignKey(x => x.PacienteId);
        builder.HasOne(x => x.Lancamento).WithMany(x => x.Atendimentos).HasForeignKey(x => x.LancamentoId);
    }
}
