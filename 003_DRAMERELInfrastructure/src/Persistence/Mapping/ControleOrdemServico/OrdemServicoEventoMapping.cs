/*
 * Configures service-order events: each row ties one order, one status and one Lancamento together
 * through required, application-assigned keys, with a required expected-completion date and an
 * optional note.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DRAMEREL.Domain.ControleOrdemServico.Entities;

namespace DRAMEREL.Infrastructure.Persistence.Mapping.ControleOrdemServico;

/// <summary>
/// Each step of a service order: the status it moved to, when, and the expected completion.
/// </summary>
public class OrdemServicoEventoMapping : IEntityTypeConfiguration<OrdemServicoEvento>
{
    public void Configure(EntityTypeBuilder<OrdemServicoEvento> builder)
    {
        builder.ToTable("OrdemServicoEvento");

        builder.HasKey(x => x.Id);

        builder.Property(x => x.Id).IsRequired().ValueGeneratedNever();
        builder.Property(x => x.OrdemServicoId).IsRequired().ValueGeneratedNever();
        // OrdemServicoStatus is a separate entity; the order's own Status column, configured in
        // OrdemServicoMapping, is stored apart from it.
        builder.Property(x => x.OrdemServicoStatusId).IsRequired().ValueGeneratedNever();
        builder.Property(x => x.LancamentoId).IsRequired().ValueGeneratedNever();
        builder.Property(x => x.PrevisaoConclusao).IsRequired();
        builder.Property(x => x.Observacao).IsRequired(false);

        // Besides this Eventos collection, OrdemServicoMapping links an order to one event through
        // UltimoEvento, so two separate relationships join these tables.
        builder.HasOne(x => x.OrdemServico).WithMany(x => x.Eventos).HasForeignKey(x => x.OrdemServicoId);
        builder.HasOne(x => x.OrdemServicoStatus).WithMany(x => x.Eventos).HasForeignKey(x => x.OrdemServicoStatusId);
        builder.HasOne(x => x.Lancamento).WithMany(x => x.ServicosEventos).HasForeignKey(x => x.LancamentoId);
    }
}
