/*
 * Maps CompraProduto rows, each tied to one Compra, one Produto and one FiscalNatureza through ids
 * the application supplies. Among the properties configured here, all are non-nullable except
 * Unidade and UnidadeComercial. The Cst and Cfop text columns get small fixed lengths, and the
 * Icms, Ipi, St, Pis and Cofins base, rate and total columns have no length or precision set in
 * this mapping.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DRAMEREL.Domain.ControleCompra.Entities;

namespace DRAMEREL.Infrastructure.Persistence.Mapping.ControleCompra;

public class CompraProdutoMapping : IEntityTypeConfiguration<CompraProduto>
{
    public void Configure(EntityTypeBuilder<CompraProduto> builder)
    {
        builder.ToTable("CompraProduto");

        builder.HasKey(x => x.Id);

        // ValueGeneratedNever on Id and on the three foreign ids means each must be filled in
        // before saving, because the database will not produce them.
        builder.Property(x => x.Id).IsRequired().ValueGeneratedNever();

        builder.Property(x => x.CompraId).IsRequired().ValueGeneratedNever();

        builder.Property(x => x.ProdutoId).IsRequired().ValueGeneratedNever();

        builder.Property(x => x.FiscalNaturezaId).IsRequired().ValueGeneratedNever();

        builder.Property(x => x.Quantidade).IsRequired();

        builder.Property(x => x.Preco).IsRequired();

        builder.Property(x => x.TotalProduto).IsRequired();

        builder.Property(x => x.TotalDesconto).IsRequired();

        builder.Property(x => x.TotalOutros).IsRequired();

        builder.Property(x => x.TotalFrete).IsRequired();

        builder.Property(x => x.BaseIcms).IsRequired();

        builder.Property(x => x.ReducaoIcms).IsRequired();

        builder.Property(x => x.AliquotaIcms).IsRequired();

        builder.Property(x => x.TotalIcms).IsRequired();

        // CstIpi is required but, unlike CstIcms and CstPisCofins, has no maximum length, so its
        // column uses the provider's default for its type.
        builder.Property(x => x.CstIpi).IsRequired();

        builder.Property(x => x.BaseIpi).IsRequired();

        builder.Property(x => x.AliquotaIpi).IsRequired();

        builder.Property(x => x.TotalIpi).IsRequired();

        builder.Property(x => x.MvaSt).IsRequired();

        builder.Property(x => x.BaseIcmsSt).IsRequired();

        builder.Property(x => x.ReducaoIcmsSt).IsRequired();

        builder.Property(x => x.AliquotaIcmsSt).IsRequired();

        builder.Property(x => x.TotalIcmsSt).IsRequired();

        // EF Core does not check these maximum lengths itself (2 for CstPisCofins, 4 for Cfop, 3
        // for CstIcms); the database enforces them when saving.
        builder.Property(x => x.CstPisCofins).IsRequired().HasMaxLength(2);

        builder.Property(x => x.BasePisCofins).IsRequired();

        builder.Property(x => x.AliquotaPis).IsRequired();

        builder.Property(x => x.TotalPis).IsRequired();

        builder.Property(x => x.AliquotaCofins).IsRequired();

        builder.Property(x => x.TotalCofins).IsRequired();

        // Unidade and UnidadeComercial may be null, and each holds at most 8 characters.
        builder.Property(x => x.Unidade).HasMaxLength(8);

        builder.Property(x => x.UnidadeComercial).HasMaxLength(8);

        builder.Property(x => x.Cfop).IsRequired().HasMaxLength(4);

        builder.Property(x => x.CstIcms).IsRequired().HasMaxLength(3);

        builder.Property(x => x.FracaoVenda).IsRequired();

        builder.Property(x => x.PrecoCustoMedio).IsRequired();

        // CompraProdutos on Compra is the collection this relation fills, so a Compra loaded with
        // it carries its CompraProduto rows. Because CompraId is required, deleting a Compra
        // cascades to them under EF Core's default.
        builder.HasOne(x => x.Compra)
            .WithMany(x => x.CompraProdutos)
            .HasForeignKey(x => x.CompraId);

        builder.HasOne(x => x.Produto)
            .WithMany(x => x.CompraProdutos)
            .HasForeignKey(x => x.ProdutoId);

        builder.HasOne(x => x.FiscalNatureza)
            .WithMany(x => x.CompraProdutos)
            .HasForeignKey(x => x.FiscalNaturezaId);
    }
}
