using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DRAMEREL.Domain.Cadastros.Entities;

namespace DRAMEREL.Infrastructure.Persistence.Mapping.Cadastros;

/// <summary>
/// Maps the commission a product pays to each employee type. The row has no id of its own: one
/// product holds at most one commission per employee type.
/// </summary>
public class ProdutoComissaoFuncionarioTipoMapping : IEntityTypeConfiguration<ProdutoComissaoFuncionarioTipo>
{
    public void Configure(EntityTypeBuilder<ProdutoComissaoFuncionarioTipo> builder)
    {
        builder.ToTable("ProdutoComissaoFuncionarioTipo");

        builder.HasKey(x => new { x.ProdutoId, x.FuncionarioTipoId });

        // ENUM: ETipoComissao (percentage or fixed value)
        builder.Property(x => x.TipoComissao)
            .IsRequired();

        builder.Property(x => x.Comissao)
            .IsRequired();

        builder.HasOne(x => x.Produto)
            .WithMany(x => x.ComissoesPorFuncionarioTipo)
            .HasForeignKey(x => x.ProdutoId);

        builder.HasOne(x => x.FuncionarioTipo)
            .WithMany(x => x.ProdutosComissionadosPorFuncionarioTipo)
            .HasForeignKey(x => x.FuncionarioTipoId);
    }
}
