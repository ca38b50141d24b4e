using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DRAMEREL.Domain.Cadastros.Entities;

namespace DRAMEREL.Infrastructure.Persistence.Mapping.Cadastros;

/// <summary>
/// Maps the log of purchase-price and cost changes of a stock row, each tied to the posting
/// (Lancamento) that caused it.
/// </summary>
public class ProdutoEstoqueAlteracaoCustoMapping : IEntityTypeConfiguration<ProdutoEstoqueAlteracaoCusto>
{
    public void Configure(EntityTypeBuilder<ProdutoEstoqueAlteracaoCusto> builder)
    {
        builder.ToTable("ProdutoEstoqueAlteracaoCusto");

        builder.HasKey(x => x.Id);

        builder.Property(x => x.Id)
            .IsRequired()
            .ValueGeneratedNever();

        builder.Property(x => x.ProdutoEstoqueId)
            .IsRequired();

        builder.Property(x => x.LancamentoId)
            .IsRequired();

        // ENUM: EOrigemAlteracaoPreco
        builder.Property(x => x.OrigemAlteracaoPreco)
            .IsRequired();

        // ENUM: ETipoPrecoAlterado
        builder.Property(x => x.TipoPrecoAlterado)
            .IsRequired();

        builder.Property(x => x.PrecoAnterior)
            .IsRequired();

        builder.Property(x => x.PrecoAtual)
            .IsRequired();

        // Deleting the stock row deletes its log.
        builder.HasOne(x => x.ProdutoEstoque)
            .WithMany(x => x.AlteracoesCustos)
            .HasForeignKey(x => x.ProdutoEstoqueId);

        builder.HasOne(x => x.Lancamento)
            .WithMany(x => x.AlteracoesCustos)
            .HasForeignKey(x => x.LancamentoId);
    }
}
