/*
 * Stores the duplicata number for a FinanceiroValor in a separate table keyed by the parent's Id,
 * giving a one-to-one extension.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DRAMEREL.Domain.Valores.Entities;

namespace DRAMEREL.Infrastructure.Persistence.Mapping.Valores;
public class FinanceiroValorDuplicataMapping : IEntityTypeConfiguration<FinanceiroValorDuplicata>
{
    public void Configure(EntityTypeBuilder<FinanceiroValorDuplicata> builder)
    {
        builder.ToTable("FinanceiroValorDuplicata");

        builder.HasKey(x => x.FinanceiroValorId);

        // The database never generates this value, so on insert it must equal the Id of an
        // existing FinanceiroValor.
        builder.Property(x => x.FinanceiroValorId)
            .IsRequired().ValueGeneratedNever();

        builder.Property(x => x.NumeroDuplicata)
            .IsRequired();

        builder.HasOne(x => x.FinanceiroValor)
            .WithOne(x => x.FinanceiroValorDuplicata)
            .HasForeignKey<FinanceiroValorDuplicata>(x => x.FinanceiroValorId);
    }
}
