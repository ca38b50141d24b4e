/*
 * Maps the Dralenix data of a sale to its own table with its own Id, linked one-to-one to Venda
 * through VendaId.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DRAMEREL.Domain.Pedido.Entities;

namespace DRAMEREL.Infrastructure.Persistence.Mapping.Pedido
{
    public class VendaDralenixMapping : IEntityTypeConfiguration<VendaDralenix>
    {
        public void Configure(EntityTypeBuilder<VendaDralenix> builder)
        {
            builder.ToTable("VendaDralenix");
            builder.HasKey(x => x.Id);

            // Id is assigned by the application as well.
            builder.Property(x => x.Id)
                .IsRequired()
                .ValueGeneratedNever();

            // With the one-to-one below, EF places a unique index on VendaId by convention; the
            // value is supplied, not generated.
            builder.Property(x => x.VendaId)
                .IsRequired()
                .ValueGeneratedNever();

            builder.Property(x => x.DataPedido)
                .IsRequired();

            // Still one-to-one with the sale despite the separate key, so two dralenix rows for
            // one sale break the relation.
            builder.HasOne(x => x.Venda)
                .WithOne(y => y.VendaDralenix)
                .HasForeignKey<Domain.Pedido.Entities.VendaDralenix>(x => x.VendaId);
            
        }
    }
}
