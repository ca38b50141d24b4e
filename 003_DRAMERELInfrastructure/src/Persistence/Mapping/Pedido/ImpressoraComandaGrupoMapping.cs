/*
 * Maps ImpressoraComandaGrupo rows, each pairing a comanda printer with a product group under its
 * own assigned Id. Both foreign keys are required and set by code. Each side reaches the rows
 * through a collection: Grupos on the printer and ComandaImpressoraGrupos on the group.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DRAMEREL.Domain.Pedido.Entities;

namespace DRAMEREL.Infrastructure.Persistence.Mapping.Pedido
{
    public class ImpressoraComandaGrupoMapping : IEntityTypeConfiguration<ImpressoraComandaGrupo>
    {
        public void Configure(EntityTypeBuilder<ImpressoraComandaGrupo> builder)
        {
            builder.ToTable("ImpressoraComandaGrupo");

            // The key is Id, not the pair of foreign keys, so this mapping does not stop the same
            // printer and group from being paired twice.
            builder.HasKey(x => x.Id);

            builder.Property(x => x.Id)
                .IsRequired()
                .ValueGeneratedNever();

            builder.Property(x => x.ComandaImpressoraId)
                .IsRequired()
                .ValueGeneratedNever();

            builder.Property(x => x.ProdutoGrupoId)
                .IsRequired()
                .ValueGeneratedNever();

            builder.HasOne(x => x.ComandaImpressora)
                .WithMany(x => x.Grupos)
                .HasForeignKey(x => x.ComandaImpressoraId);

            builder.HasOne(x => x.ProdutoGrupo)
                .WithMany(x => x.ComandaImpressoraGrupos)
                .HasForeignKey(x => x.ProdutoGrupoId);
        }
    }
}
