/*
 * Maps the rows of a sale plan's Parcelas collection to the PlanoVendaParcela table. Each row has
 * an assigned Id, a required PlanoVendaId and a required Dias value.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DRAMEREL.Domain.Pedido.Entities;

namespace DRAMEREL.Infrastructure.Persistence.Mapping.Pedido
{
    public class PlanoVendaParcelaMapping : IEntityTypeConfiguration<PlanoVendaParcela>
    {
        public void Configure(EntityTypeBuilder<PlanoVendaParcela> builder)
        {
            builder.ToTable("PlanoVendaParcela");

            builder.HasKey(x => x.Id);

            builder.Property(x => x.Id)
                .IsRequired()
                .ValueGeneratedNever();

            builder.Property(x => x.PlanoVendaId)
                .IsRequired()
                .ValueGeneratedNever();

            builder.Property(x => x.Dias)
                .IsRequired()
                .ValueGeneratedNever();

            // PlanoVendaId is required, so each row belongs to exactly one plan. Under EF's
            // default for required relationships, deleting a plan also deletes its rows.
            builder.HasOne(x => x.PlanoVenda)
                .WithMany(x => x.Parcelas)
                .HasForeignKey(x => x.PlanoVendaId);
        }
    }
}
