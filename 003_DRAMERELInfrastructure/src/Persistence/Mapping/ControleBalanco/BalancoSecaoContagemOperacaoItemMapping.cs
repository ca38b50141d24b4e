/*
 * Maps the product quantities recorded under a BalancoSecaoContagemOperacao. Each row has its own
 * caller-assigned Id and links to one product and one operation.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.ControleBalanco.Entities;

namespace DRAMEREL.Infrastructure.Persistence.Mapping.ControleBalanco
{
    public class BalancoSecaoContagemOperacaoItemMapping : IEntityTypeConfiguration<BalancoSecaoContagemOperacaoItem>
    {
        public void Configure(EntityTypeBuilder<BalancoSecaoContagemOperacaoItem> builder)
        {
            builder.ToTable("BalancoSecaoContagemOperacaoItem");
            builder.HasKey(x => x.Id);

            // The key is this separate Id rather than the pair of foreign keys. So nothing in this
            // mapping stops the same product from appearing twice in one operation.
            builder.Property(x => x.Id).IsRequired().ValueGeneratedNever();
            builder.Property(x => x.BalancoSecaoContagemOperacaoId).IsRequired().ValueGeneratedNever();
            builder.Property(x => x.ProdutoId).IsRequired().ValueGeneratedNever();
            builder.Property(x => x.Quantidade).IsRequired();

            builder.HasOne(x => x.Produto)
                .WithMany(x => x.BalancoSecaoContagemOperacaoItens)
                .HasForeignKey(x => x.ProdutoId);

            builder.HasOne(x => x.BalancoSecaoContagemOperacao)
                .WithMany(x => x.Itens)
                .HasForeignKey(x => x.BalancoSecaoContagemOperacaoId);
        }
    }
}
