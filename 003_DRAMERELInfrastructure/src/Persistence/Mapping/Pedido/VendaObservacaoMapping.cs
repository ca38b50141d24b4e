/*
 * Stores one free-text note per sale in VendaObservacao, using the sale's id as both key and
 * foreign key.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DRAMEREL.Domain.Pedido.Entities;

namespace DRAMEREL.Infrastructure.Persistence.Mapping.Pedido
{
    public class VendaObservacaoMapping : IEntityTypeConfiguration<VendaObservacao>
    {
        public void Configure(EntityTypeBuilder<VendaObservacao> builder)
        {
            builder.ToTable("VendaObservacao");
            builder.HasKey(x => x.VendaId);

            builder.Property(x => x.VendaId)
                .IsRequired()
                .ValueGeneratedNever();

            // Required and capped at 3000 characters, so a missing note must be an empty string
            // rather than null; EF does not check the length.
            builder.Property(x => x.Observacao)
                .IsRequired()
                .HasMaxLength(3000);

            builder.HasOne(x => x.Venda)
                .WithOne(y => y.VendaObservacao)
                .HasForeignKey<VendaObservacao>(x => x.VendaId);
        }
    }
}
