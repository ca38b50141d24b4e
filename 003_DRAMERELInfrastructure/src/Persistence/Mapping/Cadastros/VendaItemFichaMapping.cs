using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DRAMEREL.Domain.Pedido.Entities;

namespace DRAMEREL.Infrastructure.Persistence.Mapping.Cadastros;

/// <summary>
/// Maps the tickets printed for a sale item. Baixada marks a ticket already redeemed; deleting
/// the item deletes its tickets.
/// </summary>
public class VendaItemFichaMapping : IEntityTypeConfiguration<VendaItemFicha>
{
    public void Configure(EntityTypeBuilder<VendaItemFicha> builder)
    {
        builder.ToTable("VendaItemFicha");

        builder.HasKey(x => x.Id);

        builder.Property(x => x.Id)
            .IsRequired()
            .ValueGeneratedNever();

        builder.Property(x => x.VendaItemId)
            .IsRequired();

        builder.Property(x => x.Codigo)
            .IsRequired();

        builder.Property(x => x.Baixada)
            .IsRequired()
            .HasDefaultValue(false);

        builder.HasOne(x => x.VendaItem)
            .WithMany(x => x.Fichas)
            .HasForeignKey(x => x.VendaItemId);
    }
}
