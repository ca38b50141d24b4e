/*
 * Configures the trade reference table: an application-assigned key, a required client key and a
 * required name of at most 150 characters, each reference tied to one client through its
 * ReferenciasComerciais collection.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DRAMEREL.Domain.Cadastros.Entities;

namespace DRAMEREL.Infrastructure.Persistence.Mapping.Cadastros
{
    /// <summary>
    /// Maps a client's trade references, kept with the client's other records like its
    /// authorised persons.
    /// </summary>
    public class ReferenciaComercialMapping : IEntityTypeConfiguration<ReferenciaComercial>
    {
        public void Configure(EntityTypeBuilder<ReferenciaComercial> builder)
        {
            // The table name comes from nameof, so renaming the entity class renames the table and
            // needs a migration.
            builder.ToTable(nameof(ReferenciaComercial));

            builder.HasKey(x => x.Id);

            builder.Property(x => x.Id).IsRequired();
            builder.Property(x => x.Id).ValueGeneratedNever();

            builder.Property(x => x.ClienteId).IsRequired();
            builder.Property(x => x.ClienteId).ValueGeneratedNever();

            builder.Property(x => x.NomeReferencia).IsRequired();
            builder.Property(x => x.NomeReferencia).HasMaxLength(150);

            builder.HasOne(x => x.Cliente)
                   .WithMany(x => x.ReferenciasComerciais)
                   .HasForeignKey(x => x.ClienteId);
        }
    }
}
