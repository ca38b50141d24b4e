/*
 * Maps ComandaEliminada to its own table and links it to a Lancamento and a Comanda. ComandaId is
 * both the key and the foreign key to Comanda, so a comanda can have at most one row here.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DRAMEREL.Domain.Pedido.Entities;

namespace DRAMEREL.Infrastructure.Persistence.Mapping.Pedido;

public class ComandaEliminadaMapping : IEntityTypeConfiguration<ComandaEliminada>
{
    public void Configure(EntityTypeBuilder<ComandaEliminada> builder)
    {
        builder.ToTable("ComandaEliminada");

        builder.HasKey(x => x.ComandaId);

        // The application must assign both ids before saving, because the database generates
        // neither.
        builder.Property(x => x.ComandaId).IsRequired().ValueGeneratedNever();
        builder.Property(x => x.LancamentoId).IsRequired().ValueGeneratedNever();

        // Many rows may share one LancamentoId.
        builder.HasOne(x => x.Lancamento)
            .WithMany(x => x.ComandasEliminadas)
            .HasForeignKey(x => x.LancamentoId);

        builder.HasOne(x => x.Comanda)
            .WithOne(x => x.ComandaEliminada)
            .HasForeignKey<ComandaEliminada>(x => x.ComandaId);
    }
}
