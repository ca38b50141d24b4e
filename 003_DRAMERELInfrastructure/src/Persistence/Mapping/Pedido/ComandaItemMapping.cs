/*
 * Maps comanda items to the ComandaItem table, keyed by Id, with a required quantity and required
 * links to a Comanda and a Produto. EF never generates Id, ComandaId or ProdutoId, so code must
 * assign them before saving.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DRAMEREL.Domain.Pedido.Entities;

namespace DRAMEREL.Infrastructure.Persistence.Mapping.Pedido
{
    public class ComandaItemMapping : IEntityTypeConfiguration<ComandaItem>
    {
        public void Configure(EntityTypeBuilder<ComandaItem> builder)
        {
            builder.ToTable("ComandaItem");

            builder.HasKey(x => x.Id);

            builder.Property(x => x.Id)
                .IsRequired()
                .ValueGeneratedNever();

            builder.Property(x => x.ComandaId)
                .IsRequired()
                .ValueGeneratedNever();

            builder.Property(x => x.ProdutoId)
                .IsRequired()
                .ValueGeneratedNever();

            builder.Property(x => x.Quantidade)
                .IsRequired();

            // ComandaId is required, so every item must belong to a comanda, and it is listed in
            // that comanda's ComandaItens collection.
            builder.HasOne(x => x.Comanda)
                .WithMany(x => x.ComandaItens)
                .HasForeignKey(x => x.ComandaId);

            builder.HasOne(x => x.Produto)
                .WithMany(x => x.ComandaItens)
                .HasForeignKey(x => x.ProdutoId);
        }
    }
}
