/*
 * Maps a manifestation's event to the ManifestacaoEvento table, sharing the manifestation's key so
 * each manifestation has at most one event.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DRAMEREL.Domain.Manifesto.Entities;

namespace DRAMEREL.Infrastructure.Persistence.Mapping.MDFe
{
    public class ManifestacaoEventoMapping : IEntityTypeConfiguration<ManifestacaoEvento>
    {
        public void Configure(EntityTypeBuilder<ManifestacaoEvento> builder)
        {
            builder.ToTable("ManifestacaoEvento");
            // The key is also the foreign key below, so an event needs an existing Manifestacao
            // with the same id.
            builder.HasKey(x => x.ManifestacaoId);

            builder.Property(x => x.ManifestacaoId)
                .IsRequired()
                .ValueGeneratedNever();

            // Six characters at most; EF does not check this length before saving.
            builder.Property(x => x.TipoEvento)
                .IsRequired()
                .HasMaxLength(6);

            builder.Property(x => x.Texto)
                .HasMaxLength(5000);

            builder.HasOne(x => x.Manifestacao)
                .WithOne(y => y.ManifestacaoEvento)
                .HasForeignKey<ManifestacaoEvento>(x => x.ManifestacaoId);
        }
    }
}
