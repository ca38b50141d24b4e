/*
 * Stores a Contado value and an Estoque value per product for each Balanco. The key is BalancoId
 * and ProdutoId together, so a product appears at most once in each Balanco.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.ControleBalanco.Entities;

namespace DRAMEREL.Infrastructure.Persistence.Mapping.ControleBalanco
{
    public class BalancoResultadoMapping : IEntityTypeConfiguration<BalancoResultado>
    {
        public void Configure(EntityTypeBuilder<BalancoResultado> builder)
        {
            builder.ToTable("BalancoResultado");
            builder.HasKey(x => new { x.BalancoId, x.ProdutoId });

            // Neither part of the key is generated, so the caller supplies both. Each part also
            // serves as the foreign key of one of the two relationships below.
            builder.Property(x => x.BalancoId).IsRequired().ValueGeneratedNever();
            builder.Property(x => x.ProdutoId).IsRequired().ValueGeneratedNever();
            builder.Property(x => x.Contado).IsRequired();
            builder.Property(x => x.Estoque).IsRequired();

            builder.HasOne(x => x.Balanco)
                .WithMany(x => x.Resultados)
                .HasForeignKey(x => x.BalancoId);

            builder.HasOne(x => x.Produto)
                .WithMany(x => x.BalancoResultados)
                .HasForeignKey(x => x.ProdutoId);
        }
    }
}
