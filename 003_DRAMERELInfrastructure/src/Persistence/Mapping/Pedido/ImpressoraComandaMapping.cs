/*
 * Maps comanda printers to the ImpressoraComanda table. Each has an assigned Id, a required
 * Impressora text of up to 500 characters, and a required EmpresaId. That key ties each printer to
 * exactly one company, and the printer appears in the company's ImpressorasComanda collection.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DRAMEREL.Domain.Pedido.Entities;

namespace DRAMEREL.Infrastructure.Persistence.Mapping.Pedido
{
    public class ImpressoraComandaMapping : IEntityTypeConfiguration<ImpressoraComanda>
    {
        public void Configure(EntityTypeBuilder<ImpressoraComanda> builder)
        {
            builder.ToTable("ImpressoraComanda");

            builder.HasKey(x => x.Id);

            builder.Property(x => x.Id)
                .IsRequired()
                .ValueGeneratedNever();

            builder.Property(x => x.EmpresaId)
                .IsRequired()
                .ValueGeneratedNever();

            builder.Property(x => x.Impressora)
                .IsRequired()
                .HasMaxLength(500);

            builder.HasOne(x => x.Empresa)
                .WithMany(x => x.ImpressorasComanda)
                .HasForeignKey(x => x.EmpresaId);
        }
    }
}
