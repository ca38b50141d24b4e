/*
 * Maps Contador to a table named after the class, with an application-assigned key, a required CRC
 * of up to 20 characters, a CNPJ stored inline as an owned value and a one-to-one link to Pessoa.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DRAMEREL.Domain.Cadastros.Entities;

namespace DRAMEREL.Infrastructure.Persistence.Mapping.Cadastros
{
    public class ContadorMapping : IEntityTypeConfiguration<Contador>
    {
        public void Configure(EntityTypeBuilder<Contador> builder)
        {
            builder.ToTable(nameof(Contador));

            // Id is never generated by the database, so it must be set before the entity is added.
            builder.Property(x => x.Id)
                .IsRequired()
                .ValueGeneratedNever();

            builder.Property(x => x.PessoaId)
                .IsRequired()
                .ValueGeneratedNever();

            builder.Property(x => x.Crc)
                .IsRequired()
                .HasMaxLength(20);

            // The owned Cnpj lives in the Contador table, where its Documento column is renamed
            // Cnpj and capped at 14 characters.
            builder.OwnsOne(x => x.Cnpj,
                     a =>
                     {
                         a.Property(x => x.Documento)
                             .HasColumnName("Cnpj")
                             .HasMaxLength(14);
                     });

            // A second OwnsOne call reaches the same owned type, here only to keep DocumentoValido
            // out of the columns.
            builder.OwnsOne(x => x.Cnpj)
                .Ignore(x => x.DocumentoValido);

            // HasForeignKey<Contador> makes Contador the dependent side, holding its Pessoa's key
            // in PessoaId.
            builder.HasOne(x => x.Pessoa)
                .WithOne(x => x.Contador)
                .HasForeignKey<Contador>(x => x.PessoaId);
        }
    }
}
