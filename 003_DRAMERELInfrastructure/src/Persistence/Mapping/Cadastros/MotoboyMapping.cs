/*
 * Configures Motoboy storage in the Motoboy table: a caller-assigned Id, a required name, an
 * optional telephone and notes, a required Eliminado flag, and the Cpf value object kept inline.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.Cadastros.ValueObject;

namespace DRAMEREL.Infrastructure.Persistence.Mapping.Cadastros
{
    public class MotoboyMapping : IEntityTypeConfiguration<Motoboy>
    {
        public void Configure(EntityTypeBuilder<Motoboy> builder)
        {
            builder.ToTable("Motoboy");

            // Chave primária
            builder.HasKey(t => t.Id);

            // Propriedades
            builder.Property(x => x.Id)
                .IsRequired()
                .ValueGeneratedNever();

            builder.Property(x => x.Nome)
                .IsRequired()
                .HasMaxLength(150);

            builder.Property(x => x.Telefone)
                .HasMaxLength(60);

            // As an owned type, Cpf's Documento becomes a Motoboy column named Cpf of up to 14
            // characters.
            builder.OwnsOne(t => t.Cpf)
                .Property(x => x.Documento)
                .HasColumnName("Cpf")
                .HasMaxLength(14);

            // Reconfigures the same owned Cpf so DocumentoValido gets no column.
            builder.OwnsOne(x => x.Cpf)
                .Ignore(x => x.DocumentoValido);

            builder.Property(x=> x.Observacao)
                .HasMaxLength(500);

            builder.Property(x => x.Eliminado)
                .IsRequired();
        }
    }
}
