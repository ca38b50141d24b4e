/*
 * Configures the Produto table: lengths and required flags for its naming, fiscal, barcode and
 * scale fields, database defaults for the scale and customization settings, and many-to-one links
 * to unit, group, brand, model, supplier, nutritional info, extra info and base cost type, each
 * back-referenced by a Produtos collection on the other entity.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.Cadastros.Enums;

namespace DRAMEREL.Infrastructure.Persistence.Mapping.Cadastros;

class ProdutoMapping : IEntityTypeConfiguration<Produto>
{
    public void Configure(EntityTypeBuilder<Produto> builder)
    {
        builder.ToTable("Produto");

        builder.HasKey(x => x.Id);

        // Key values are never generated; the application must assign Id before insert.
        builder.Property(x => x.Id)
            .ValueGeneratedNever();

        builder.Property(x => x.NomeProduto)
            .IsRequired()
            .HasMaxLength(100);

        builder.Property(x => x.ProdutoGrupoId)
            .IsRequired();

        builder.Property(x => x.CodigoBarra)
            .HasMaxLength(14);

        // UnidadeId is capped at 8 characters and serves as the foreign key to Unidade configured
        // below.
        builder.Property(x => x.UnidadeId)
            .IsRequired()
            .HasMaxLength(8);

        builder.Property(x => x.Ncm)
            .IsRequired()
            .HasMaxLength(8);

        builder.Property(x => x.Cest)
            .HasMaxLength(7);

        // ENUM: Origem da Mercadoria
        builder.Property(x => x.Origem)
            .IsRequired();

        // ENUM: CST de Venda do PIS/COFINS
        builder.Property(x => x.PisCofinsCstVenda)
            .IsRequired()
            .HasMaxLength(2);

        builder.Property(x => x.PisCofinsNaturezaReceita)
            .HasMaxLength(3);

        // ENUM: CST de Compra do PIS/COFINS
        builder.Property(x => x.PisCofinsCstCompra)
            .IsRequired()
            .HasMaxLength(2);

        // Declared without facets; nullability follows the CLR type, and each is a foreign key
        // below.
        builder.Property(x => x.FornecedorId);
        builder.Property(x => x.ProdutoMarcaId);
        builder.Property(x => x.ProdutoModeloId);

        builder.Property(x => x.CodigoAnp)
            .HasMaxLength(9);

        builder.Property(x => x.Referencia)
            .HasMaxLength(150);

        // ENUM: Balança Integração
        builder.Property(x => x.BalancaIntegracao)
            .IsRequired()
            .HasDefaultValue(default(EProdutoBalancaIntegracao));
        // 0 equals the CLR default, and EF Core leaves such a value out of the insert when a
        // database default exists, so the column default fills it.
        builder.Property(x => x.BalancaCodigoProduto)
            .IsRequired()
            .HasDefaultValue(0);
        builder.Property(x => x.BalancaDiasVencimento)
            .IsRequired()
            .HasDefaultValue(0);

        builder.Property(x => x.ProdutoInformacaoExtraId);
        builder.Property(x => x.ProdutoInformacaoNutricionalId);

        builder.Property(x => x.Sku)
            .HasMaxLength(40);

        // false is also the bool CLR default, so saving false and leaving it unset give the same
        // stored value.
        builder.Property(x => x.Customizavel)
            .HasDefaultValue(false);

        builder.Property(x => x.CodigoProduto)
            .ValueGeneratedNever();

        builder.Property(x => x.CodigoReferencia)
            .HasMaxLength(15);

        builder.HasOne(x => x.Unidade)
            .WithMany(u => u.Produtos)
            .HasForeignKey(x => x.UnidadeId);

        builder.HasOne(x => x.ProdutoGrupo)
            .WithMany(g => g.Produtos)
            .HasForeignKey(x => x.ProdutoGrupoId);

        builder.HasOne(x => x.ProdutoMarca)
            .WithMany(g => g.Produtos)
            .HasForeignKey(x => x.ProdutoMarcaId);

        builder.HasOne(x => x.ProdutoModelo)
            .WithMany(g => g.Produtos)
            .HasForeignKey(x => x.ProdutoModeloId);

        builder.HasOne(x => x.Fornecedor)
            .WithMany(g => g.Produtos)
            .HasForeignKey(x => x.FornecedorId);

        builder.HasOne(x => x.ProdutoInformacaoNutricional)
            .WithMany(x => x.Produtos)
            .HasForeignKey(x => x.ProdutoInformacaoNutricionalId);

        builder.HasOne(x => x.ProdutoInformacaoExtra)
            .WithMany(x => x.Produtos)
            .HasForeignKey(x => x.ProdutoInformacaoExtraId);

        // TipoCustoBaseId has no property configuration of its own; EF Core picks it up by
        // convention through this foreign key.
        builder.HasOne(x => x.TipoCustoBase)
            .WithMany(x => x.Produtos)
            .HasForeignKey(x => x.TipoCustoBaseId);

        // ValidationResult is kept out of the model, so it has no column and is never saved or
        // loaded.
        builder.Ignore(x => x.ValidationResult);
    }
}
