/*
 * Maps FiscalInutilizacao rows to their own table and links each row to a Lancamento. A row holds
 * a Modelo, a Serie, a start and end number, a Motivo and its Xml. Every column is required, and
 * the application must assign Id and LancamentoId.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DRAMEREL.Domain.ControleFiscal.Entities;

namespace DRAMEREL.Infrastructure.Persistence.Mapping.ControleFiscal;

public class FiscalInutilizacaoMapping : IEntityTypeConfiguration<FiscalInutilizacao>
{
    public void Configure(EntityTypeBuilder<FiscalInutilizacao> builder)
    {
        builder.ToTable(nameof(FiscalInutilizacao));
        builder.HasKey(x => x.Id);
        builder.Property(x => x.Id).IsRequired().ValueGeneratedNever();
        builder.Property(x => x.LancamentoId).IsRequired().ValueGeneratedNever();
        builder.Property(x => x.Modelo).IsRequired().HasMaxLength(2);
        builder.Property(x => x.Serie).IsRequired();
        // The mapping requires both ends of the number range but does not relate them to each
        // other.
        builder.Property(x => x.NumeroInicial).IsRequired();
        builder.Property(x => x.NumeroFinal).IsRequired();
        builder.Property(x => x.Motivo).IsRequired().HasMaxLength(5000);
        builder.Property(x => x.Xml).IsRequired().HasMaxLength(20000);
        builder.HasOne(x => x.Lancamento).WithMany(x => x.FiscalInutilizacoes).HasForeignKey(x => x.LancamentoId);
    }
}
