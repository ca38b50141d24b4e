using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DRAMEREL.Domain.Cadastros.Entities;

namespace DRAMEREL.Infrastructure.Persistence.Mapping.Cadastros;

/// <summary>
/// Maps the extra label text of products: a description, a note and five free lines. Several
/// products can share one row through Produto.ProdutoInformacaoExtraId.
/// </summary>
public class ProdutoInformacaoExtraMapping : IEntityTypeConfiguration<ProdutoInformacaoExtra>
{
    public void Configure(EntityTypeBuilder<ProdutoInformacaoExtra> builder)
    {
        builder.ToTable("ProdutoInformacaoExtra");

        builder.HasKey(x => x.Id);

        builder.Property(x => x.Id)
            .IsRequired()
            .ValueGeneratedNever();

        // Kept apart from Id and never generated, so it must be assigned too.
        builder.Property(x => x.CodigoExtra)
            .IsRequired()
            .ValueGeneratedNever();

        builder.Property(x => x.Descricao)
            .IsRequired()
            .HasMaxLength(60);

        // The note and the five lines are optional; IsRequired(false) overrides the plain string
        // declarations, which EF Core would otherwise read as required. The lengths follow
        // ProdutoInformacaoExtraScope.
        builder.Property(x => x.Observacao)
            .IsRequired(false)
            .HasMaxLength(100);

        builder.Property(x => x.Linha1)
            .IsRequired(false)
            .HasMaxLength(56);

        builder.Property(x => x.Linha2)
            .IsRequired(false)
            .HasMaxLength(56);

        builder.Property(x => x.Linha3)
            .IsRequired(false)
            .HasMaxLength(56);

        builder.Property(x => x.Linha4)
            .IsRequired(false)
            .HasMaxLength(56);

        builder.Property(x => x.Linha5)
            .IsRequired(false)
            .HasMaxLength(56);
    }
}
