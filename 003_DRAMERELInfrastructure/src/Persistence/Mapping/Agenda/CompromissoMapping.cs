using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DRAMEREL.Domain.Agenda.Entities;

namespace DRAMEREL.Infrastructure.Persistence.Mapping.Agenda;

/// <summary>
/// Maps calendar appointments. The links to CompromissoTipo and CompromissoRecurso are
/// configured from their mappings.
/// </summary>
public class CompromissoMapping : IEntityTypeConfiguration<Compromisso>
{
    public void Configure(EntityTypeBuilder<Compromisso> builder)
    {
        builder.ToTable("Compromisso");

        builder.HasKey(x => x.Id);

        builder.Property(x => x.Id)
            .IsRequired()
            .ValueGeneratedNever();

        builder.Property(x => x.Assunto)
            .IsRequired()
            .HasMaxLength(200);

        // Both texts are optional, with the 5000-character limit of CompromissoScope. The
        // entity declares them as plain string, which EF Core would read as required.
        builder.Property(x => x.Descricao)
            .IsRequired(false)
            .HasMaxLength(5000);

        builder.Property(x => x.Endereco)
            .IsRequired(false)
            .HasMaxLength(5000);

        builder.Property(x => x.DataInicio)
            .IsRequired();

        builder.Property(x => x.DataFim)
            .IsRequired();

        builder.Property(x => x.CompromissoTipoId)
            .IsRequired();

        builder.Property(x => x.CompromissoRecursoId)
            .IsRequired();
    }
}
