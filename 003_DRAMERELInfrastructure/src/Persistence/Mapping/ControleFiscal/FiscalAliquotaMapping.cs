/*
 * Maps FiscalAliquota to a table named after the class, keyed by the UfOrigem and UfDestino pair,
 * with every column required.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DRAMEREL.Domain.ControleFiscal.Entities;

namespace DRAMEREL.Infrastructure.Persistence.Mapping.ControleFiscal;

public class FiscalAliquotaMapping : IEntityTypeConfiguration<FiscalAliquota>
{
    public void Configure(EntityTypeBuilder<FiscalAliquota> builder)
    {
        builder.ToTable(nameof(FiscalAliquota));
        // Composite key: there is one row per ordered pair, so (AA, BB) and (BB, AA) are separate
        // rows, and inserting a pair that already exists fails.
        builder.HasKey(x => new { x.UfOrigem, x.UfDestino });
        builder.Property(x => x.UfOrigem).IsRequired().HasMaxLength(2);
        builder.Property(x => x.UfDestino).IsRequired().HasMaxLength(2);
        builder.Property(x => x.Aliquota).IsRequired();
        builder.Property(x => x.Conveniado).IsRequired();
        builder.Property(x => x.GNRE).IsRequired();
        builder.Property(x => x.ReducaoRevendedor).IsRequired();
    }
}
