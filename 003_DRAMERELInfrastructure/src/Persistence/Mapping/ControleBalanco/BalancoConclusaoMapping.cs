/*
 * Maps BalancoConclusao to its own table, keyed by BalancoId, so each BalancoId holds at most one
 * row; the application must set both ids before saving.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DRAMEREL.Domain.ControleBalanco.Entities;

namespace DRAMEREL.Infrastructure.Persistence.Mapping.ControleBalanco;

public class BalancoConclusaoMapping : IEntityTypeConfiguration<BalancoConclusao>
{
    public void Configure(EntityTypeBuilder<BalancoConclusao> builder)
    {
        builder.ToTable("BalancoConclusao");

        builder.HasKey(x => x.BalancoId);

        builder.Property(x => x.BalancoId).IsRequired().ValueGeneratedNever();
        builder.Property(x => x.MovimentacaoEstoqueId).IsRequired().ValueGeneratedNever();
    }
}
