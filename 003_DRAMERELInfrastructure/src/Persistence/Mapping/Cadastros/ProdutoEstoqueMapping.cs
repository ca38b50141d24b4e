using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DRAMEREL.Domain.Cadastros.Entities;

namespace DRAMEREL.Infrastructure.Persistence.Mapping.Cadastros;

/// <summary>
/// Maps the stock, prices and ICMS settings of a product in one company. The table name is
/// plural, unlike its neighbours; the repositories' SQL reads it as ProdutosEstoques.
/// </summary>
public class ProdutoEstoqueMapping : IEntityTypeConfiguration<ProdutoEstoque>
{
    public void Configure(EntityTypeBuilder<ProdutoEstoque> builder)
    {
        builder.ToTable("ProdutosEstoques");

        // The Id is left to EF Core's default for Guid keys, which keeps an Id the caller set and
        // only generates one when it is empty.
        builder.HasKey(x => x.Id);

        builder.Property(x => x.ProdutoId)
            .IsRequired();

        builder.Property(x => x.EmpresaId)
            .IsRequired();

        // Amounts and prices are numeric with no declared precision; the entity rounds them.
        builder.Property(x => x.Estoque)
            .IsRequired();

        // ENUM: EFiscalTributo
        builder.Property(x => x.Tributo)
            .IsRequired();

        builder.Property(x => x.AliquotaIcms)
            .IsRequired();

        builder.Property(x => x.ReducaoIcms)
            .IsRequired();

        builder.Property(x => x.IvaST)
            .IsRequired();

        builder.Property(x => x.PrecoCompra)
            .IsRequired();

        builder.Property(x => x.PrecoCusto)
            .IsRequired();

        builder.Property(x => x.Lucro)
            .IsRequired();

        builder.Property(x => x.PrecoVendaVista)
            .IsRequired();

        builder.Property(x => x.PrecoVendaPrazo)
            .IsRequired();

        builder.Property(x => x.ProdutoRevenda)
            .IsRequired();

        builder.Property(x => x.ProdutoUsoConsumo)
            .IsRequired();

        builder.Property(x => x.Ativo)
            .IsRequired();

        builder.Property(x => x.Favorito)
            .IsRequired();

        builder.HasOne(x => x.Produto)
            .WithMany(x => x.Estoques)
            .HasForeignKey(x => x.ProdutoId);

        builder.HasOne(x => x.Empresa)
            .WithMany(x => x.Estoques)
            .HasForeignKey(x => x.EmpresaId);
    }
}
