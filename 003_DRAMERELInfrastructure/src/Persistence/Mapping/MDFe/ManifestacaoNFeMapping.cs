/*
 * Maps ManifestacaoNFe as a one-to-one extension of Manifestacao that shares its key, with issuer,
 * total, digest and status columns, and stores the Cnpj value object in the same table.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DRAMEREL.Domain.Manifesto.Entities;

namespace DRAMEREL.Infrastructure.Persistence.Mapping.MDFe
{
    public class ManifestacaoNFeMapping : IEntityTypeConfiguration<ManifestacaoNFe>
    {
        public void Configure(EntityTypeBuilder<ManifestacaoNFe> builder)
        {
            builder.ToTable("ManifestacaoNFe");
            builder.HasKey(x => x.ManifestacaoId);

            builder.Property(x => x.ManifestacaoId)
                .IsRequired()
                .ValueGeneratedNever();

            // Cnpj is an owned type, so its Documento is stored in this table, and HasColumnName
            // replaces the default owned-column name with Documento, limited to 14 characters.
            builder.OwnsOne(x => x.Cnpj).Property(x => x.Documento).HasColumnName("Documento").HasMaxLength(14);
            // DocumentoValido is left out of the model, so it is never read from or written to the
            // database.
            builder.OwnsOne(x => x.Cnpj).Ignore(x => x.DocumentoValido);

            builder.Property(x => x.IE)
                .HasMaxLength(30);

            builder.Property(x => x.Emitente)
                .IsRequired()
                .HasMaxLength(200);

            builder.Property(x => x.TotalNota)
                .IsRequired();

            builder.Property(x => x.DigestValue)
                .IsRequired()
                .HasMaxLength(40);

            builder.Property(x => x.SituacaoNota)
                .IsRequired();

            builder.Property(x => x.SituacaoManifesto)
                .IsRequired();

            builder.Property(x => x.DownloadXml)
                .IsRequired();

            builder.HasOne(x => x.Manifestacao)
                .WithOne(x => x.ManifestacaoNFe)
                .HasForeignKey<ManifestacaoNFe>(x => x.ManifestacaoId);
        }
    }
}
