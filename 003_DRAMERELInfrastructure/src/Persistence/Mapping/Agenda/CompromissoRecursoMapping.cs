using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DRAMEREL.Domain.Agenda.Entities;

namespace DRAMEREL.Infrastructure.Persistence.Mapping.Agenda;

/// <summary>
/// Maps the resources appointments are booked against. Deleting a resource row cascades to its
/// appointments; Eliminado only hides it.
/// </summary>
public class CompromissoRecursoMapping : IEntityTypeConfiguration<CompromissoRecurso>
{
    public void Configure(EntityTypeBuilder<CompromissoRecurso> builder)
    {
        builder.ToTable("CompromissoRecurso");

        builder.HasKey(x => x.Id);

        builder.Property(x => x.Id)
            .IsRequired()
            .ValueGeneratedNever();

        builder.Property(x => x.NomeRecurso)
            .IsRequired()
            .HasMaxLength(200);

        builder.Property(x => x.Cor)
            .IsRequired();

        builder.Property(x => x.Eliminado)
            .IsRequired();

        builder.HasMany(x => x.Compromissos)
            .WithOne(x => x.CompromissoRecurso)
            .HasForeignKey(x => x.CompromissoRecursoId);
    }
}
