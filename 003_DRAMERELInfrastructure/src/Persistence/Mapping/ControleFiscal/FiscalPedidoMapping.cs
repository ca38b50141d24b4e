/*
 * Maps FiscalPedido as a link row between one Fiscal and one Venda. It has its own Id, and both
 * sides are one-to-many.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DRAMEREL.Domain.ControleFiscal.Entities;

namespace DRAMEREL.Infrastructure.Persistence.Mapping.ControleFiscal
{
    public class FiscalPedidoMapping : IEntityTypeConfiguration<FiscalPedido>
    {
        public void Configure(EntityTypeBuilder<FiscalPedido> builder)
        {
            builder.ToTable("FiscalPedido");

            // The key is Id rather than the (FiscalId, VendaId) pair, so this mapping alone does
            // not stop the same pair from appearing twice.
            builder.HasKey(x => x.Id);
            builder.Property(x => x.Id).IsRequired().ValueGeneratedNever();
            builder.Property(x => x.FiscalId).IsRequired().ValueGeneratedNever();
            builder.Property(x => x.VendaId).IsRequired().ValueGeneratedNever();

            builder.HasOne(x => x.Fiscal).WithMany(x => x.FiscalPedidos).HasForeignKey(x => x.FiscalId);
            builder.HasOne(x => x.Venda).WithMany(x => x.FiscalPedidos).HasForeignKey(x => x.VendaId);
        }
    }
}
