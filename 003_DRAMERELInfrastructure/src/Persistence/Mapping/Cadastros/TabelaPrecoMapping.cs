using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DRAMEREL.Domain.Cadastros.Entities;

namespace DRAMEREL.Infrastructure.Persistence.Mapping.Cadastros;

/// <summary>
/// Maps price lists. The cash and instalment lists of TabelaPreco.Factory keep fixed ids; the
/// product prices are linked from ProdutoTabelaPrecoMapping.
/// </summary>
public class TabelaPrecoMapping : IEntityTypeConfiguration<TabelaPreco>
{
    public void Configure(EntityTypeBuilder<TabelaPreco> builder)
    {
        builder.ToTable("TabelaPreco");

        builder.HasKey(x => x.Id);

        builder.Property(x => x.Id)
            .IsRequired()
            .ValueGeneratedNever();

        builder.Property(x => x.NomeTabela)
            .IsRequired()
            .HasMaxLength(150);

        // Shortcut letter of the list, optional and unbounded; IsRequired(false) overrides the
        // plain string declaration, which EF Core would otherwise read as required.
        builder.Property(x => x.LetraAtalho)
            .IsRequired(false);

        builder.Property(x => x.TodosProdutos)
            .IsRequired();
    }
}
