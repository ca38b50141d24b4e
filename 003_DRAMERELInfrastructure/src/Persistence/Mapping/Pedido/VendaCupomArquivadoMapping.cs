/*
 * Maps VendaCupomArquivado rows as one-to-one dependents of Venda, reachable from a sale through
 * Venda.CupomArquivado.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DRAMEREL.Domain.Pedido.Entities;

namespace DRAMEREL.Infrastructure.Persistence.Mapping.Pedido
{
    public class VendaCupomArquivadoMapping : IEntityTypeConfiguration<VendaCupomArquivado>
    {
        public void Configure(EntityTypeBuilder<VendaCupomArquivado> builder)
        {
            builder.ToTable("VendaCupomArquivado");

            // VendaId is both the primary key and the foreign key, so a sale has at most one
            // archived row, and a row can only be saved for an existing sale.
            builder.HasKey(x => x.VendaId);

            builder.HasOne(x => x.Venda)
                .WithOne(x => x.CupomArquivado)
                .HasForeignKey<VendaCupomArquivado>(x => x.VendaId);
        }
    }
}
