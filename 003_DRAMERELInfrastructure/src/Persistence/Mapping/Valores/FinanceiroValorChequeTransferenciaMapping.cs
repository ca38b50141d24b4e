/*
 * Maps a link table that ties a cheque to a Lancamento. One cheque can appear in many transfers,
 * and one Lancamento can carry many cheque transfers.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DRAMEREL.Domain.Valores.Entities;

namespace DRAMEREL.Infrastructure.Persistence.Mapping.Valores;
public class FinanceiroValorChequeTransferenciaMapping : IEntityTypeConfiguration<FinanceiroValorChequeTransferencia>
{
    public void Configure(EntityTypeBuilder<FinanceiroValorChequeTransferencia> builder)
    {
        builder.ToTable("FinanceiroValorChequeTransferencia");

        // The database generates neither the surrogate Id nor the two foreign keys, so all three
        // must be set in code before the row is saved.
        builder.HasKey(x => x.Id);

        builder.Property(x => x.Id)
            .IsRequired().ValueGeneratedNever();

        builder.Property(x => x.LancamentoId)
            .IsRequired().ValueGeneratedNever();

        builder.Property(x => x.FinanceiroValorChequeId)
            .IsRequired().ValueGeneratedNever();

        builder.HasOne(x => x.Lancamento)
            .WithMany(x => x.FinanceiroValorChequeTransferencias)
            .HasForeignKey(x => x.LancamentoId);

        builder.HasOne(x => x.FinanceiroValorCheque)
            .WithMany(x => x.FinanceiroValorChequeTransferencias)
            .HasForeignKey(x => x.FinanceiroValorChequeId);
    }
}
