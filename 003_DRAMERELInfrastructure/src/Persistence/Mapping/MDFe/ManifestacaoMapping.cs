/*
 * Maps manifestation records to the Manifestacao table, each tied to one Empresa; the one-to-one
 * link to ManifestacaoEvento is configured from the event's mapping.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.Manifesto.Entities;

namespace DRAMEREL.Infrastructure.Persistence.Mapping.MDFe
{
    public class ManifestacaoMapping : IEntityTypeConfiguration<Manifestacao>
    {
        public void Configure(EntityTypeBuilder<Manifestacao> builder)
        {
            builder.ToTable("Manifestacao");
            builder.HasKey(x => x.Id);

            // The application must assign ids; EF generates none, so a key left unset is saved as
            // its type's default value.
            builder.Property(x => x.Id)
                .IsRequired()
                .ValueGeneratedNever();

            builder.Property(x => x.Nsu)
                .IsRequired();

            builder.Property(x => x.ChaveAcesso)
                .IsRequired()
                .HasMaxLength(44);

            builder.Property(x => x.DataEmissao)
                .IsRequired();

            builder.Property(x => x.DataAutorizacao)
                .IsRequired();

            builder.Property(x => x.TipoNota)
                .IsRequired();

            builder.Property(x => x.CompraLancada)
                .IsRequired();

            builder.Property(x => x.EmpresaId)
                .IsRequired();

            // A required link, so by EF's convention deleting the company cascades to its
            // manifestations.
            builder.HasOne(x => x.Empresa)
                .WithMany(y => y.Manifestacoes)
                .HasForeignKey(x => x.EmpresaId);
        }
    }
}
