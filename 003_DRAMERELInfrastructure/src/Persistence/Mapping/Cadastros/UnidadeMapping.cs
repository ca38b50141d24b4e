using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DRAMEREL.Domain.Cadastros.Entities;

namespace DRAMEREL.Infrastructure.Persistence.Mapping.Cadastros;

/// <summary>
/// Maps units of measure, keyed by their code (UN, KG...). Products and invoice items point to
/// the code; those links are configured from their mappings.
/// </summary>
public class UnidadeMapping : IEntityTypeConfiguration<Unidade>
{
    public void Configure(EntityTypeBuilder<Unidade> builder)
    {
        builder.ToTable("Unidade");

        builder.HasKey(x => x.Id);

        // Same 8-character width as Produto.UnidadeId.
        builder.Property(x => x.Id)
            .IsRequired()
            .HasMaxLength(8)
            .ValueGeneratedNever();

        builder.Property(x => x.Descricao)
            .IsRequired()
            .HasMaxLength(150);

        builder.Property(x => x.FracaoUnitaria)
            .IsRequired();

        // Eliminado marks a removed unit while its row stays for the products using it.
        builder.Property(x => x.Eliminado)
            .IsRequired();
    }
}
