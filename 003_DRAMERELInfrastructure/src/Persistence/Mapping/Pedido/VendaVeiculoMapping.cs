/*
 * Maps vehicle details of a sale to VendaVeiculo, sharing the sale's VendaId as key so a sale has
 * at most one vehicle row.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DRAMEREL.Domain.Pedido.Entities;

namespace DRAMEREL.Infrastructure.Persistence.Mapping.Pedido
{
    public class VendaVeiculoMapping : IEntityTypeConfiguration<VendaVeiculo>
    {
        public void Configure(EntityTypeBuilder<VendaVeiculo> builder)
        {
            builder.ToTable("VendaVeiculo");
            builder.HasKey(x => x.VendaId);

            builder.Property(x => x.Veiculo)
                .HasMaxLength(100);

            builder.Property(x => x.VendaId)
                .IsRequired()
                .ValueGeneratedNever();

            // Listed with no facets, so Km maps purely by convention.
            builder.Property(x => x.Km);

            builder.Property(x => x.Motorista)
                .HasMaxLength(100);

            // Placa holds at most eight characters; EF does not check this before saving.
            builder.Property(x => x.Placa)
                .HasMaxLength(8);

            builder.Property(x => x.Inventario)
                .HasMaxLength(40);
            

            builder.HasOne(x => x.Venda)
                .WithOne(y => y.Veiculo)
                .HasForeignKey<VendaVeiculo>(x => x.VendaId);
        }
    }
}
