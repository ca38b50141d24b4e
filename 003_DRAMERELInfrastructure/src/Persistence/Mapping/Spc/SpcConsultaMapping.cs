/*
 * Keeps one consultation record per document, holding when it was consulted and what was returned.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DRAMEREL.Domain.Spc.Entities;

namespace DRAMEREL.Infrastructure.Persistence.Mapping.Spc;

public class SpcConsultaMapping : IEntityTypeConfiguration<SpcConsulta>
{
    public void Configure(EntityTypeBuilder<SpcConsulta> builder)
    {
        builder.ToTable("SpcConsulta");

        builder.HasKey(x => x.Documento);

        // The document string is the key, limited to 14 characters and never generated.
        builder.Property(x => x.Documento).IsRequired().HasMaxLength(14).ValueGeneratedNever();

        builder.Property(x => x.DataConsulta).IsRequired();
        // This property is required but has no length limit, so the provider's default string
        // column type applies.
        builder.Property(x => x.RetornoConsulta).IsRequired();
    }
}
