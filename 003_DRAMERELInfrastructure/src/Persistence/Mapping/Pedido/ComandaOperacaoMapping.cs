/*
 * Maps comanda operations to the ComandaOperacao table. Each has an assigned Id, a required
 * Operacao value, and two required foreign keys: one to the Comanda it acts on and one to a
 * Lancamento.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DRAMEREL.Domain.Pedido.Entities;

namespace DRAMEREL.Infrastructure.Persistence.Mapping.Pedido
{
    public class ComandaOperacaoMapping : IEntityTypeConfiguration<ComandaOperacao>
    {
        public void Configure(EntityTypeBuilder<ComandaOperacao> builder)
        {
            builder.ToTable("ComandaOperacao");

            builder.HasKey(x => x.Id);

            builder.Property(x => x.Id)
                .IsRequired()
                .ValueGeneratedNever();

            builder.Property(x => x.ComandaId)
                .IsRequired()
                .ValueGeneratedNever();

            builder.Property(x => x.LancamentoId)
                .IsRequired()
                .ValueGeneratedNever();

            builder.Property(x => x.Operacao)
                .IsRequired();

            builder.HasOne(x => x.Comanda)
                .WithMany(x => x.ComandaOperacoes)
                .HasForeignKey(x => x.ComandaId);

            // Lancamento is linked directly through LancamentoId, so Lancamento.ComandaOperacoes
            // lists operations without going through Comanda. Nothing in this mapping forces that
            // value to equal the comanda's own LancamentoId.
            builder.HasOne(x => x.Lancamento)
                .WithMany(x => x.ComandaOperacoes)
                .HasForeignKey(x => x.LancamentoId);
        }
    }
}
