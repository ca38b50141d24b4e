/*
 * Records an interest date for a FinanceiroValor in a one-to-one side table that shares the
 * parent's primary key.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DRAMEREL.Domain.Valores.Entities;

namespace DRAMEREL.Infrastructure.Persistence.Mapping.Valores;
public class FinanceiroValorJuroMapping : IEntityTypeConfiguration<FinanceiroValorJuro>
{
    public void Configure(EntityTypeBuilder<FinanceiroValorJuro> builder)
    {
        builder.ToTable("FinanceiroValorJuro");

        builder.HasKey(x => x.FinanceiroValorId);
        
        // The database never generates this value, so a row can only be inserted with the Id of an
        // existing FinanceiroValor, which is also the foreign key below.
        builder.Property(x => x.FinanceiroValorId)
            .IsRequired().ValueGeneratedNever();

        builder.Property(x => x.DataJuro)
            .IsRequired();

        builder.HasOne(x => x.FinanceiroValor)
            .WithOne(x => x.FinanceiroValorJuro)
            .HasForeignKey<FinanceiroValorJuro>(x => x.FinanceiroValorId);
    }
}
