using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DRAMEREL.Domain.ControleOrdemServico.Entities;

namespace DRAMEREL.Infrastructure.Persistence.Mapping.ControleOrdemServico;

/// <summary>
/// Statuses a service order goes through. TempoMedio is stored as a PostgreSQL interval.
/// </summary>
public class OrdemServicoStatusMapping : IEntityTypeConfiguration<OrdemServicoStatus>
{
    public void Configure(EntityTypeBuilder<OrdemServicoStatus> builder)
    {
        builder.ToTable("OrdemServicoStatus");

        builder.HasKey(x => x.Id);

        builder.Property(x => x.Id).IsRequired().ValueGeneratedNever();
        builder.Property(x => x.Descricao).IsRequired();
        builder.Property(x => x.Status).IsRequired();
        builder.Property(x => x.TempoMedio).IsRequired();
        // Statuses seeded by the migrations leave Eliminado out, so the database fills it.
        builder.Property(x => x.Eliminado).IsRequired().HasDefaultValue(false);
        builder.Property(x => x.CorStatus).IsRequired(false);
    }
}
