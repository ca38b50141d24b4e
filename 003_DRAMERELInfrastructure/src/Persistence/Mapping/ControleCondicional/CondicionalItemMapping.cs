/*
 * Maps conditional items to a table named after the entity. Each row links one conditional to one
 * product with a quantity. The key and both foreign keys are set by the application, not the
 * database. The two relationships fill Condicional.Itens and Produto.CondicionaisItens.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DRAMEREL.Domain.ControleCondicional.Entities;

namespace DRAMEREL.Infrastructure.Persistence.Mapping.ControleCondicional
{
    /// <summary>
    /// Classe de mapeamento do item do condicional.
    /// </summary>
    public class CondicionalItemMapping : IEntityTypeConfiguration<CondicionalItem>
    {
        /// <inheritdoc />
        public void Configure(EntityTypeBuilder<CondicionalItem> builder)
        {
            builder.ToTable(nameof(CondicionalItem));
            builder.HasKey(x => x.Id);

            builder.Property(x => x.Id)
                .IsRequired()
                .ValueGeneratedNever();

            builder.Property(x => x.CondicionalId)
                .IsRequired()
                .ValueGeneratedNever();

            builder.Property(x => x.ProdutoId)
                .IsRequired()
                .ValueGeneratedNever();

            builder.Property(x => x.Quantidade)
                .IsRequired();

            // CondicionalId is required, so EF Core's default delete behaviour for this
            // relationship is cascade: removing a conditional also removes its items.
            builder.HasOne(x => x.Condicional)
                .WithMany(x => x.Itens)
                .HasForeignKey(x => x.CondicionalId);

            builder.HasOne(x => x.Produto)
                .WithMany(x => x.CondicionaisItens)
                .HasForeignKey(x => x.ProdutoId);
        }
    }
}
