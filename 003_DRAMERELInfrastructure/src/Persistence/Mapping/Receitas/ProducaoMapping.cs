/*
 * Maps Producao, which records a Receita run under a Lancamento with its quantity, produced
 * quantity and total cost. It links to two movement records through one-to-one relationships, and
 * the application assigns all its ids.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DRAMEREL.Domain.Receitas.Entities;

namespace DRAMEREL.Infrastructure.Persistence.Mapping.Receitas;

public class ProducaoMapping : IEntityTypeConfiguration<Producao>
{
    public void Configure(EntityTypeBuilder<Producao> builder)
    {
        builder.ToTable("Producao");

        builder.HasKey(x => x.Id);

        // None of the key or foreign-key values is generated by the database, so the caller must
        // set each one before saving.
        builder.Property(x => x.Id).IsRequired().ValueGeneratedNever();
        builder.Property(x => x.LancamentoId).IsRequired().ValueGeneratedNever();
        builder.Property(x => x.ReceitaId).IsRequired().ValueGeneratedNever();
        builder.Property(x => x.MovimentacaoProducaoId).IsRequired().ValueGeneratedNever();
        builder.Property(x => x.MovimentacaoIngredienteId).IsRequired().ValueGeneratedNever();

        builder.Property(x => x.Quantidade).IsRequired();
        builder.Property(x => x.QuantidadeProduzida).IsRequired();
        builder.Property(x => x.TotalCusto).IsRequired();

        builder.HasOne(x => x.Lancamento)
            .WithMany(x => x.Producoes)
            .HasForeignKey(x => x.LancamentoId);

        builder.HasOne(x => x.Receita)
            .WithMany(x => x.Producoes)
            .HasForeignKey(x => x.ReceitaId);

        // This is a one-to-one relationship with the foreign key on Producao, so EF puts a unique
        // index on MovimentacaoProducaoId. As a result, one movement can back at most one
        // Producao.
        builder.HasOne(x => x.MovimentacaoProducao)
            .WithOne(x => x.ProducaoReceita)
            .HasForeignKey<Producao>(x => x.MovimentacaoProducaoId);

        // The ingredient movement follows the same uniqueness rule, independently of the
        // production movement.
        builder.HasOne(x => x.MovimentacaoIngredientes)
            .WithOne(x => x.ProducaoReceitaIngredientes)
            .HasForeignKey<Producao>(x => x.MovimentacaoIngredienteId);
    }
}
