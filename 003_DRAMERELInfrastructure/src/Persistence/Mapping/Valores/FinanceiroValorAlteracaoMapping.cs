/*
 * Maps FinanceiroValorAlteracao, which links a Lancamento to a FinanceiroValor and records a
 * required Valor. Both foreign keys are set by the application rather than generated.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DRAMEREL.Domain.Valores.Entities;

namespace DRAMEREL.Infrastructure.Persistence.Mapping.Valores
{
    public class FinanceiroValorAlteracaoMapping : IEntityTypeConfiguration<FinanceiroValorAlteracao>
    {
        public void Configure(EntityTypeBuilder<FinanceiroValorAlteracao> builder)
        {
            builder.ToTable("FinanceiroValorAlteracao");

            // The primary key is LancamentoId alone, so the table holds at most one row per
            // Lancamento. A second insert with the same LancamentoId violates the key.
            builder.HasKey(x => x.LancamentoId);

            builder.Property(x => x.LancamentoId)
                .ValueGeneratedNever()
                .IsRequired();

            builder.Property(x => x.FinanceiroValorId)
                .ValueGeneratedNever()
                .IsRequired();

            builder.Property(x => x.Valor)
                .IsRequired();

            builder.HasOne(x => x.Lancamento)
                .WithMany(x => x.FinanceiroValorAlteracoes)
                .HasForeignKey(x => x.LancamentoId);

            // Many alteration rows can reference the same FinanceiroValor.
            builder.HasOne(x => x.FinanceiroValor)
                .WithMany(x => x.FinanceiroValorAlteracoes)
                .HasForeignKey(x => x.FinanceiroValorId);
        }
    }
}
