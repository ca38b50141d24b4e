/*
 * Maps an operation within a BalancoSessaoContagem and ties each one to a Lancamento. Both links
 * are required foreign keys, and all three ids are supplied by the application rather than
 * generated.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DRAMEREL.Domain.ControleBalanco.Entities;
using DRAMEREL.Domain.Global.Entities;

namespace DRAMEREL.Infrastructure.Persistence.Mapping.ControleBalanco
{
    public class BalancoSecaoContagemOperacaoMapping : IEntityTypeConfiguration<BalancoSecaoContagemOperacao>
    {
        public void Configure(EntityTypeBuilder<BalancoSecaoContagemOperacao> builder)
        {
            builder.ToTable("BalancoSecaoContagemOperacao");
            builder.HasKey(x => x.Id);

            builder.Property(x => x.Id).IsRequired().ValueGeneratedNever();
            builder.Property(x => x.BalancoSessaoContagemId).IsRequired().ValueGeneratedNever();
            builder.Property(x => x.LancamentoId).IsRequired().ValueGeneratedNever();

            // Both foreign keys are required and no OnDelete call is made here. EF Core's
            // convention for such relationships is cascade delete.
            builder.HasOne(x => x.BalancoSessaoContagem)
                .WithMany(x => x.Operacoes)
                .HasForeignKey(x => x.BalancoSessaoContagemId);

            builder.HasOne(x => x.Lancamento)
                .WithMany(x => x.BalancoSecaoContagemOperacoes)
                .HasForeignKey(x => x.LancamentoId);
        }
    }
}
