using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DRAMEREL.Domain.Cadastros.Entities;

namespace DRAMEREL.Infrastructure.Persistence.Mapping.Cadastros;

/// <summary>
/// Maps product groups. A group may sit under a parent group; products and order printers are
/// linked from their own mappings.
/// </summary>
public class ProdutoGrupoMapping : IEntityTypeConfiguration<ProdutoGrupo>
{
    public void Configure(EntityTypeBuilder<ProdutoGrupo> builder)
    {
        builder.ToTable("ProdutoGrupo");

        builder.HasKey(x => x.Id);

        builder.Property(x => x.Id)
            .IsRequired()
            .ValueGeneratedNever();

        builder.Property(x => x.NomeGrupo)
            .IsRequired()
            .HasMaxLength(150);

        builder.Property(x => x.PermiteLancarTotal)
            .IsRequired();

        builder.Property(x => x.EditaPreco)
            .IsRequired();

        builder.Property(x => x.Favorito)
            .IsRequired();

        builder.Property(x => x.ReceitaOptica)
            .IsRequired();

        builder.Property(x => x.ObservacaoItem)
            .IsRequired();

        builder.Property(x => x.PorcentagemDescontoMaximo)
            .IsRequired();

        builder.Property(x => x.PorcentagemComissao)
            .IsRequired();

        // The group picture is optional; IsRequired(false) overrides the plain byte[]
        // declaration, which EF Core would otherwise read as required.
        builder.Property(x => x.Imagem)
            .IsRequired(false);

        // Eliminado marks a removed group while its row and its products stay.
        builder.Property(x => x.Eliminado)
            .IsRequired();

        // A group without a parent is a top-level group.
        builder.HasOne(x => x.ProdutoGrupoPai)
            .WithMany(x => x.ProdutoGrupoFilhos)
            .HasForeignKey(x => x.ProdutoGrupoPaiId);
    }
}
