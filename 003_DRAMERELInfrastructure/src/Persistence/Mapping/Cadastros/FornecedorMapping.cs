/*
 * Maps Fornecedor with an application-assigned key, an observation text, an Eliminado flag
 * defaulting to false and a many-to-one link to Pessoa, whose Fornecedores collection lists its
 * suppliers.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DRAMEREL.Domain.Cadastros.Entities;

namespace DRAMEREL.Infrastructure.Persistence.Mapping.Cadastros
{
    internal class FornecedorMapping : IEntityTypeConfiguration<Fornecedor>
    {
        public void Configure(EntityTypeBuilder<Fornecedor> builder)
        {
            builder.ToTable("Fornecedor");

            builder.HasKey(x => x.Id);

            builder.Property(x => x.Id)
                .ValueGeneratedNever();

            builder.Property(x => x.PessoaId)
                .ValueGeneratedNever();

            // IsFixedLength gives a fixed-width column of 1000 characters, so the database pads
            // shorter values.
            builder.Property(x => x.Observacao)
                .IsFixedLength()
                .HasMaxLength(1000);

            // The database default of false fills the column when an insert leaves Eliminado
            // unset.
            builder.Property(x => x.Eliminado)
                .IsRequired()
                .HasDefaultValue(false);

            builder.HasOne(x => x.Pessoa)
                .WithMany(p => p.Fornecedores)
                .HasForeignKey(f => f.PessoaId);

            // ValidationResult is kept out of the table.
            builder.Ignore(x => x.ValidationResult);
        }
    }
}
