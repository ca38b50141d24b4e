/*
 * Maps comandas to the Comanda table with an application-assigned Id, a required Identificacao of
 * up to 100 characters, a note of up to 500, and a required link to a Lancamento whose Comandas
 * collection lists them.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DRAMEREL.Domain.Pedido.Entities;

namespace DRAMEREL.Infrastructure.Persistence.Mapping.Pedido
{
    public class ComandaMapping : IEntityTypeConfiguration<Comanda>
    {
        public void Configure(EntityTypeBuilder<Comanda> builder)
        {
            builder.ToTable("Comanda");

            builder.HasKey(x => x.Id);

            builder.Property(x => x.Id)
                .IsRequired()
                .ValueGeneratedNever();

            builder.Property(x => x.LancamentoId)
                .IsRequired()
                .ValueGeneratedNever();

            builder.Property(x => x.Identificacao)
                .IsRequired()
                .HasMaxLength(100);

            // This property has no IsRequired call, so whether it may be null follows EF
            // conventions for the property's type.
            builder.Property(x => x.Observacao)
                .HasMaxLength(500);

            builder.HasOne(x => x.Lancamento)
                .WithMany(x => x.Comandas)
                .HasForeignKey(x => x.LancamentoId);
        }
    }
}
