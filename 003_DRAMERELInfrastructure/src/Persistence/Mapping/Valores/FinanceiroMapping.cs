/*
 * Maps Financeiro to its table and ties each row to one Lancamento and one Pessoa through required
 * foreign keys set by the application. Both relations have inverse collections, so
 * Lancamento.Financeiros and Pessoa.Financeiros are loaded from those same keys.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DRAMEREL.Domain.Valores.Entities;

namespace DRAMEREL.Infrastructure.Persistence.Mapping.Valores
{
    public class FinanceiroMapping : IEntityTypeConfiguration<Financeiro>
    {
        public void Configure(EntityTypeBuilder<Financeiro> builder)
        {
            builder.ToTable("Financeiro");

            builder.HasKey(x => x.Id);

            builder.Property(x => x.Id)
                .ValueGeneratedNever()
                .IsRequired();

            builder.Property(x => x.LancamentoId)
                .ValueGeneratedNever()
                .IsRequired();

            builder.Property(x => x.PessoaId)
                .ValueGeneratedNever()
                .IsRequired();

            builder.Property(x => x.DataLancamento)
                .IsRequired();

            builder.Property(x => x.Historico)
                .IsRequired()
                .HasMaxLength(200);

            builder.Property(x => x.Conta)
                .IsRequired();

            builder.Property(x => x.Documento)
                .IsRequired()
                .HasMaxLength(10);

            // No ValueGeneratedNever is set here. EF therefore omits a false Eliminado on insert
            // and lets the database default supply it, so the stored value is false either way.
            builder.Property(x => x.Eliminado)
                .IsRequired()
                .HasDefaultValue(false);

            // Because LancamentoId is required, EF's convention makes this a required relationship
            // with cascade delete. Removing a Lancamento through EF also removes its Financeiro
            // rows.
            builder.HasOne(x => x.Lancamento)
                    .WithMany(x => x.Financeiros)
                    .HasForeignKey(x => x.LancamentoId);

            // The same required-relationship convention applies to Pessoa through PessoaId.
            builder.HasOne(x => x.Pessoa)
                    .WithMany(x => x.Financeiros)
                    .HasForeignKey(x => x.PessoaId);
        }
    }
}
