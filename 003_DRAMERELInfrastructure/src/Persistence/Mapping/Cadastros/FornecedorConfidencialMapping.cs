/*
 * Maps FornecedorConfidencial as a row that pairs one Fornecedor with one Empresa through two
 * required foreign keys, and both sides list these rows in their FornecedoresConfidenciais
 * collections.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DRAMEREL.Domain.Cadastros.Entities;

namespace DRAMEREL.Infrastructure.Persistence.Mapping.Cadastros
{
    public class FornecedorConfidencialMapping : IEntityTypeConfiguration<FornecedorConfidencial>
    {
        public void Configure(EntityTypeBuilder<FornecedorConfidencial> builder)
        {
            builder.ToTable("FornecedorConfidencial");

            builder.HasKey(x => x.Id);

            // The key is never generated by the database, so callers assign Id before saving.
            builder.Property(x => x.Id)
                .IsRequired()
                .ValueGeneratedNever();

            builder.Property(x => x.FornecedorId)
                .IsRequired();

            builder.Property(x => x.EmpresaId)
                .IsRequired();

            // Many FornecedorConfidencial rows may point to the same Fornecedor, and likewise to
            // the same Empresa.
            builder.HasOne(x => x.Fornecedor)
                .WithMany(x => x.FornecedoresConfidenciais)
                .HasForeignKey(x => x.FornecedorId);

            builder.HasOne(x => x.Empresa)
                .WithMany(x => x.FornecedoresConfidenciais)
                .HasForeignKey(x => x.EmpresaId);

            // ValidationResult lives only in memory and gets no column.
            builder.Ignore(x => x.ValidationResult);
        }
    }
}
