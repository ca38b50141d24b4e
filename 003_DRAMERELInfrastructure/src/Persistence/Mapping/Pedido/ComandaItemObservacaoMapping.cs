/*
 * Stores a text note for a comanda item in its own table, sharing the item's key rather than
 * having one of its own.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DRAMEREL.Domain.Pedido.Entities;

namespace DRAMEREL.Infrastructure.Persistence.Mapping.Pedido
{
    public class ComandaItemObservacaoMapping : IEntityTypeConfiguration<ComandaItemObservacao>
    {
        public void Configure(EntityTypeBuilder<ComandaItemObservacao> builder)
        {
            builder.ToTable("ComandaItemObservacao");

            // ComandaItemId is both the primary key and the foreign key, so an item has at most
            // one note row, and a note cannot exist without its item.
            builder.HasKey(x => x.ComandaItemId);

            builder.Property(x => x.ComandaItemId)
                .IsRequired()
                .ValueGeneratedNever();

            builder.Property(x => x.Observacao)
                .IsRequired()
                .HasMaxLength(500);

            builder.HasOne(x => x.ComandaItem)
                .WithOne(x => x.Observacao)
                .HasForeignKey<ComandaItemObservacao>(x => x.ComandaItemId);
        }
    }
}
