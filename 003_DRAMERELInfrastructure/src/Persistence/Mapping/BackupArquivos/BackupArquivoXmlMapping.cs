using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DRAMEREL.Domain.BackupArquivo.Entities;

namespace DRAMEREL.Infrastructure.Persistence.Mapping.BackupArquivos;

/// <summary>
/// Maps the stored fiscal XML documents, keyed by their 44-character access key, so a document
/// is kept at most once.
/// </summary>
public class BackupArquivoXmlMapping : IEntityTypeConfiguration<BackupArquivoXml>
{
    public void Configure(EntityTypeBuilder<BackupArquivoXml> builder)
    {
        builder.ToTable("BackupArquivoXml");

        builder.HasKey(x => x.ChaveAcesso);

        builder.Property(x => x.ChaveAcesso)
            .IsRequired()
            .HasMaxLength(44)
            .ValueGeneratedNever();

        builder.Property(x => x.DataArquivo)
            .IsRequired();

        builder.Property(x => x.EmpresaId)
            .IsRequired()
            .ValueGeneratedNever();

        // ENUM: EEmissaoXml
        builder.Property(x => x.EmissaoXml)
            .IsRequired();

        // Compressed text of unbounded length.
        builder.Property(x => x.ConteudoXml)
            .IsRequired();

        // Deleting a company deletes its stored documents.
        builder.HasOne(x => x.Empresa)
            .WithMany(x => x.BackupArquivoXmls)
            .HasForeignKey(x => x.EmpresaId);
    }
}
