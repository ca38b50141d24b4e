/*
 * Configures how Entity Framework Core stores FornecedorTipo. It maps to the FornecedorTipo table
 * with an Id the application must assign, because the database never generates it. It also sets a
 * required name of up to 150 characters and a required Eliminado flag, and a one-to-many link
 * where each Fornecedor points back through FornecedorTipoId.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DRAMEREL.Domain.Cadastros.Entities;

namespace DRAMEREL.Infrastructure.Persistence.Mapping.Cadastros
{
    public class FornecedorTipoMapping : IEntityTypeConfiguration<FornecedorTipo>
    {
        public void Configure(EntityTypeBuilder<FornecedorTipo> builder)
        {
            builder.ToTable("FornecedorTipo");

            // Chave primária
            builder.HasKey(x => x.Id);

            // Propriedades
            builder.Property(x => x.Id)
                .ValueGeneratedNever()
                .IsRequired();

            builder.Property(x => x.NomeTipo)
                .IsRequired()
                .HasMaxLength(150);

            builder.Property(x => x.Eliminado)
                .IsRequired();

            // Relacionamento 1:N com Fornecedor
            builder.HasMany(x => x.Fornecedores)
                .WithOne(x => x.FornecedorTipo)
                .HasForeignKey(x => x.FornecedorTipoId);
        }
    }
}
