/*
 * Maps the items of a comanda operation. Each row has an assigned Id, a required quantity, and
 * required links to its ComandaOperacao (through Itens) and to a Produto. It may also point to a
 * ComandaItem, and it then appears in that item's OperacoesItem collection.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DRAMEREL.Domain.Pedido.Entities;

namespace DRAMEREL.Infrastructure.Persistence.Mapping.Pedido
{
    public class ComandaOperacaoItemMapping : IEntityTypeConfiguration<ComandaOperacaoItem>
    {
        public void Configure(EntityTypeBuilder<ComandaOperacaoItem> builder)
        {
            builder.ToTable("ComandaOperacaItem");

            builder.HasKey(x => x.Id);

            builder.Property(x => x.Id)
                .IsRequired()
                .ValueGeneratedNever();

            builder.Property(x => x.ComandaOperacaoId)
                .IsRequired()
                .ValueGeneratedNever();

            builder.Property(x => x.ProdutoId)
                .IsRequired()
                .ValueGeneratedNever();

            builder.Property(x => x.Quantidade)
                .IsRequired();

            // There is no IsRequired call here, so EF conventions decide from the property's type
            // whether this link may be empty. If the type is nullable, an empty value leaves the
            // operation item tied to no comanda item.
            builder.Property(x => x.ComandaItemId);

            builder.HasOne(x => x.ComandaOperacao)
                .WithMany(x => x.Itens)
                .HasForeignKey(x => x.ComandaOperacaoId);

            builder.HasOne(x => x.Produto)
                .WithMany(x => x.ComandaOperacaoItens)
                .HasForeignKey(x => x.ProdutoId);

            builder.HasOne(x => x.ComandaItem)
                .WithMany(x => x.OperacoesItem)
                .HasForeignKey(x => x.ComandaItemId);
        }
    }
}
