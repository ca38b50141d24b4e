/*
 * Configures Medico storage in the Medico table and ties each Medico to exactly one Pessoa, with
 * the Medico row holding the PessoaId foreign key.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DRAMEREL.Domain.Cadastros.Entities;

namespace DRAMEREL.Infrastructure.Persistence.Mapping.Cadastros
{
    public class MedicoMapping : IEntityTypeConfiguration<Medico>
    {
        public void Configure(EntityTypeBuilder<Medico> builder)
        {
            builder.ToTable("Medico");

            builder.HasKey(x => x.Id);

            // PessoaId is never generated, so it must already hold the linked Pessoa's key when a
            // Medico is added.
            builder.Property(x => x.PessoaId)
                .IsRequired()
                .ValueGeneratedNever();

            builder.Property(x => x.CRM)
                .HasMaxLength(12);

            builder.Property(x => x.Observacao);

            builder.HasOne(x => x.Pessoa)
                .WithOne(x=> x.Medico)
                .HasForeignKey<Medico>(x => x.PessoaId);
        }
    }
}
