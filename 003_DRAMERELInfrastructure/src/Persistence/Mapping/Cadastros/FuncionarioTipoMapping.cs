/*
 * Configures how Entity Framework Core stores FuncionarioTipo in the FuncionarioTipo table, with
 * an Id the application assigns itself and a required NomeTipo of at most 150 characters.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DRAMEREL.Domain.Cadastros.Entities;

namespace DRAMEREL.Infrastructure.Persistence.Mapping.Cadastros
{
    public class FuncionarioTipoMapping : IEntityTypeConfiguration<FuncionarioTipo>
    {
        public void Configure(EntityTypeBuilder<FuncionarioTipo> builder)
        {
            builder.ToTable("FuncionarioTipo");

            // Chave primária
            builder.HasKey(x => x.Id);

            // Propriedades
            builder.Property(x => x.Id)
                .ValueGeneratedNever()
                .IsRequired();

            builder.Property(x => x.NomeTipo)
                .IsRequired()
                .HasMaxLength(150);

            // Ativo gets no facets, so whether its column accepts null follows the property's own
            // type.
            builder.Property(x => x.Ativo);
        }
    }
}
