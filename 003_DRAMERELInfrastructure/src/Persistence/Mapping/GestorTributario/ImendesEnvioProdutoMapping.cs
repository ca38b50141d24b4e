/*
 * Maps ImendesEnvioProduto, which links one ImendesEnvio to one Produto, and gives it its own Id
 * instead of a composite key built from the two foreign keys.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DRAMEREL.Domain.GestorTributario.Entities;

namespace DRAMEREL.Infrastructure.Persistence.Mapping.GestorTributario
{
    public class ImendesEnvioProdutoMapping : IEntityTypeConfiguration<ImendesEnvioProduto>
    {
        public void Configure(EntityTypeBuilder<ImendesEnvioProduto> builder)
        {
            builder.ToTable("ImendesEnvioProduto");
            // Id, ProdutoId and ImendesEnvioId are never generated, so all three must be set
            // before insert, and ImendesEnvioProdutoRetornoMapping reuses this Id as its own key.
            builder.HasKey(x => x.Id);

            builder.Property(x => x.Id)
                .IsRequired()
                .ValueGeneratedNever();

            builder.Property(x => x.ProdutoId)
                .IsRequired()
                .ValueGeneratedNever();

            builder.Property(x => x.ImendesEnvioId)
                .IsRequired()
                .ValueGeneratedNever();

            builder.HasOne(x => x.ImendesEnvio)
                .WithMany(x => x.ImendesEnvioProdutos)
                .HasForeignKey(x => x.ImendesEnvioId);

            builder.HasOne(x => x.Produto)
                .WithMany(x => x.ImendesEnvioProdutos)
                .HasForeignKey(x => x.ProdutoId);
        }
    }
}
