/*
 * Maps the per-NCM tax rates: national and imported federal, state and municipal rates for each
 * NCM code. Each row belongs to one IBPTax header, reached through IBPTaxId.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DRAMEREL.Domain.ControleFiscal.Entities;

namespace DRAMEREL.Infrastructure.Persistence.Mapping.ControleFiscal;

public class IBPTaxNcmMapping : IEntityTypeConfiguration<IBPTaxNcm>
{
    /// <inheritdoc />
    public void Configure(EntityTypeBuilder<IBPTaxNcm> builder)
    {
        builder.ToTable(nameof(IBPTaxNcm));
        // Unlike the other mappings, Id gets no settings here, so it follows EF Core's key
        // conventions for its type.
        builder.HasKey(x => x.Id);

        builder.Property(x => x.NCM)
            .IsRequired()
            .HasMaxLength(10);

        builder.Property(x => x.AliquotaFederalNacional)
            .IsRequired();

        builder.Property(x => x.AliquotaFederalImportado)
            .IsRequired();

        builder.Property(x => x.AliquotaEstadual)
            .IsRequired();

        builder.Property(x => x.AliquotaMunicipal)
            .IsRequired();

        builder.HasOne(x => x.IBPTax)
            .WithMany(x => x.IBPTaxNcms)
            .HasForeignKey(x => x.IBPTaxId);
    }
}
