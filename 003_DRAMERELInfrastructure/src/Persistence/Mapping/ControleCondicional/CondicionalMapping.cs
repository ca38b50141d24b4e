/*
 * Maps the conditional header to its own table, tying each record to a launch, a customer and an
 * employee through required foreign keys. Every identifier is set by the application before
 * insert. The three relationships fill the Condicionais collections on Lancamento, Cliente and
 * Funcionario.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DRAMEREL.Domain.ControleCondicional.Entities;

namespace DRAMEREL.Infrastructure.Persistence.Mapping.ControleCondicional;

/// <summary>
/// Classe de mapeamento do condicional.
/// </summary>
public class CondicionalMapping : IEntityTypeConfiguration<Condicional>
{
    /// <inheritdoc />
    public void Configure(EntityTypeBuilder<Condicional> builder)
    {
        builder.ToTable(nameof(Condicional));
        builder.HasKey(x => x.Id);

        // ValueGeneratedNever stops EF Core from creating the key, so every new Condicional must
        // carry its Id before it is saved. The three foreign keys below follow the same rule.
        builder.Property(x => x.Id)
            .IsRequired()
            .ValueGeneratedNever();

        builder.Property(x => x.LancamentoId)
            .IsRequired()
            .ValueGeneratedNever();

        builder.Property(x => x.ClienteId)
            .IsRequired()
            .ValueGeneratedNever();

        builder.Property(x => x.FuncionarioId)
            .IsRequired()
            .ValueGeneratedNever();

        builder.Property(x => x.Operacao)
            .IsRequired();

        builder.HasOne(x => x.Lancamento)
            .WithMany(x => x.Condicionais)
            .HasForeignKey(x => x.LancamentoId);

        builder.HasOne(x => x.Cliente)
            .WithMany(x => x.Condicionais)
            .HasForeignKey(x => x.ClienteId);

        builder.HasOne(x => x.Funcionario)
            .WithMany(x => x.Condicionais)
            .HasForeignKey(x => x.FuncionarioId);
    }
}
