/*
 * Maps comanda prepayments to the ComandaPrepagamento table, with an assigned Id and a required
 * ComandaId.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DRAMEREL.Domain.Pedido.Entities;

namespace DRAMEREL.Infrastructure.Persistence.Mapping.Pedido
{
    public class ComandaPrepagamentoMapping : IEntityTypeConfiguration<ComandaPrepagamento>
    {
        public void Configure(EntityTypeBuilder<ComandaPrepagamento> builder)
        {
            builder.ToTable("ComandaPrepagamento");

            builder.HasKey(x => x.Id);

            builder.Property(x => x.Id)
                .IsRequired()
                .ValueGeneratedNever();

            // ComandaId is stored as a plain required column, and this configuration declares no
            // navigation for it.
            builder.Property(x => x.ComandaId)
                .IsRequired()
                .ValueGeneratedNever();
        }
    }
}
