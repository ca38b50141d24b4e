/*
 * Maps ManifestacaoUltimoStatus, keyed by ChaveAcesso, with one Status column and no
 * relationships; unlike the other mappings it does not call ValueGeneratedNever on the key, so EF
 * Core conventions for the key's type decide whether values are generated.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DRAMEREL.Domain.Manifesto.Entities;

namespace DRAMEREL.Infrastructure.Persistence.Mapping.MDFe
{
    public class ManifestacaoUltimoStatusMapping : IEntityTypeConfiguration<ManifestacaoUltimoStatus>
    {
        public void Configure(EntityTypeBuilder<ManifestacaoUltimoStatus> builder)
        {
            builder.ToTable("ManifestacaoUltimoStatus");
            builder.HasKey(x => x.ChaveAcesso);

            builder.Property(x => x.Status);
        }
    }
}
