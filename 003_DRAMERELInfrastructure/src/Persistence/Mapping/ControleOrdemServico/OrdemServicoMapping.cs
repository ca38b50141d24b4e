using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DRAMEREL.Domain.ControleOrdemServico.Entities;

namespace DRAMEREL.Infrastructure.Persistence.Mapping.ControleOrdemServico;

/// <summary>
/// A service order opened from a sale (VendaId). UltimoEventoId points at its latest event, so the
/// current status is read without scanning the events.
/// </summary>
public class OrdemServicoMapping : IEntityTypeConfiguration<OrdemServico>
{
    public void Configure(EntityTypeBuilder<OrdemServico> builder)
    {
        builder.ToTable("OrdemServico");

        builder.HasKey(x => x.Id);

        builder.Property(x => x.Id).IsRequired().ValueGeneratedNever();
        builder.Property(x => x.VendaId).IsRequired().ValueGeneratedNever();
        builder.Property(x => x.UltimoEventoId).ValueGeneratedNever();
        builder.Property(x => x.Status).IsRequired();
        builder.Property(x => x.DataEntrega);

        // One event is the latest of at most one order: the index on UltimoEventoId is unique.
        builder.HasOne(x => x.UltimoEvento)
            .WithOne(x => x.OrdemServicoUltimoEvento)
            .HasForeignKey<OrdemServico>(x => x.UltimoEventoId);
    }
}
