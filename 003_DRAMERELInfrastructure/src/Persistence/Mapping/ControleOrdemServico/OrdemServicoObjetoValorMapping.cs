/*
 * Configures the join rows between service orders and identified objects: each row has its own
 * application-assigned key, both foreign keys required, and an optional unbounded note per link.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DRAMEREL.Domain.ControleOrdemServico.Entities;

namespace DRAMEREL.Infrastructure.Persistence.Mapping.ControleOrdemServico;

/// <summary>
/// Links a service order to the identified objects it covers.
/// </summary>
public class OrdemServicoObjetoValorMapping : IEntityTypeConfiguration<OrdemServicoObjetoValor>
{
    public void Configure(EntityTypeBuilder<OrdemServicoObjetoValor> builder)
    {
        builder.ToTable("OrdemServicoObjetoValor");

        // The key is Id rather than the pair of foreign keys, so the mapping itself does not stop
        // the same object from being linked twice to one order.
        builder.HasKey(x => x.Id);

        builder.Property(x => x.Id).IsRequired().ValueGeneratedNever();
        builder.Property(x => x.OrdemServicoId).IsRequired().ValueGeneratedNever();
        builder.Property(x => x.ObjetoValorId).IsRequired().ValueGeneratedNever();
        builder.Property(x => x.Observacao).IsRequired(false);

        builder.HasOne(x => x.OrdemServico).WithMany(x => x.ObjetosValores).HasForeignKey(x => x.OrdemServicoId);
        builder.HasOne(x => x.ObjetoValor).WithMany(x => x.OrdensServicosObjetosValores).HasForeignKey(x => x.ObjetoValorId);
    }
}
