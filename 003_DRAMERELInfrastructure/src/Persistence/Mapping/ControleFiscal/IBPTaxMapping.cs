/*
 * Maps the IBPTax header table. It records a state code, a version, a key, a source and a validity
 * date for a set of tax rates that IBPTaxNcm rows point to. Every column is required, and the Id
 * is set by the application.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DRAMEREL.Domain.ControleFiscal.Entities;

namespace DRAMEREL.Infrastructure.Persistence.Mapping.ControleFiscal;

public class IBPTaxMapping : IEntityTypeConfiguration<IBPTax>
{
    /// <inheritdoc />
    public void Configure(EntityTypeBuilder<IBPTax> builder)
    {
        builder.ToTable(nameof(IBPTax));
        builder.HasKey(x => x.Id);

        builder.Property(x => x.Id)
            .IsRequired()
            .ValueGeneratedNever();

        builder.Property(x => x.Uf)
            .IsRequired()
            .HasMaxLength(2);

        builder.Property(x => x.Versao)
            .IsRequired()
            .HasMaxLength(10);

        builder.Property(x => x.Chave)
            .IsRequired()
            .HasMaxLength(10);

        builder.Property(x => x.Fonte)
            .IsRequired()
            .HasMaxLength(60);

        builder.Property(x => x.DataValidade)
            .IsRequired();
    }
}
