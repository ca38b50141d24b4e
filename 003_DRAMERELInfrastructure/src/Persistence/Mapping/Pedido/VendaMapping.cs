/*
 * Configures how Entity Framework Core stores a sale and its satellite records: the sale itself,
 * its line items, and the records that hang off either one. Each class is an entity configuration
 * that EF Core applies while building the model. The key and foreign-key columns are marked as
 * never generated, so the application must assign them before saving. Several dependents use their
 * parent's key as their own primary key, which turns each of those links into an optional
 * one-to-one extension of the parent row.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.ControleFiscal.Enums;
using DRAMEREL.Domain.Global.Entities;
using DRAMEREL.Domain.Pedido.Entities;

namespace DRAMEREL.Infrastructure.Persistence.Mapping.Pedido;

/// <summary>
/// The sale's efetivação record shares its key with the sale, so each sale has at most one. It also
/// points one-to-one at a Lancamento.
/// </summary>
public class VendaEferivacaoMapping : IEntityTypeConfiguration<VendaEfetivacao>
{
    public void Configure(EntityTypeBuilder<VendaEfetivacao> builder)
    {
        builder.ToTable("VendaEfetivacao");

        builder.HasKey(x => x.VendaId);

        builder.Property(x => x.VendaId)
            .IsRequired()
            .ValueGeneratedNever();

        builder.Property(x => x.LancamentoId)
            .IsRequired()
            .ValueGeneratedNever();

        builder.HasOne(x => x.Venda)
            .WithOne(x => x.Efetivacao)
            .HasForeignKey<VendaEfetivacao>(x => x.VendaId);

        // A one-to-one foreign key gets a unique index by EF Core convention, so two efetivação
        // rows cannot reference the same LancamentoId.
        builder.HasOne(x => x.Lancamento)
            .WithOne(x => x.VendaEfetivacao)
            .HasForeignKey<VendaEfetivacao>(x => x.LancamentoId);
    }
}

/// <summary>
/// Stores delivery data for a sale. It uses the same shared-key pattern, so a sale has at most one
/// delivery row.
/// </summary>
public class VendaEntregaMapping : IEntityTypeConfiguration<VendaEntrega>
{
    public void Configure(EntityTypeBuilder<VendaEntrega> builder)
    {
        builder.ToTable("VendaEntrega");

        builder.HasKey(x => x.VendaId);

        builder.Property(x => x.VendaId)
            .IsRequired()
            .ValueGeneratedNever();

        builder.Property(x => x.Logradouro)
            .IsRequired()
            .HasMaxLength(150);

        builder.Property(x => x.Numero)
            .IsRequired()
            .HasMaxLength(10);

        builder.Property(x => x.Complemento)
            .HasMaxLength(150);

        builder.Property(x => x.Bairro)
            .HasMaxLength(100);

        builder.Property(x => x.CidadeId);

        // A maximum of 9 fits a masked postal code such as "12345-678", which is nine characters.
        builder.Property(x => x.Cep)
            .HasMaxLength(9);

        builder.Property(x => x.Telefone)
            .HasMaxLength(15);

        builder.Property(x => x.Observacao)
            .HasMaxLength(500);

        builder.Property(x => x.ValorEntrega);

        builder.Property(x => x.MotoboyId);

        builder.HasOne(x => x.Venda)
            .WithOne(x => x.Entrega)
            .HasForeignKey<VendaEntrega>(x => x.VendaId);

        // CidadeId and MotoboyId have no IsRequired. Whether these links are optional therefore
        // depends on whether the CLR properties are nullable.
        builder.HasOne(x => x.Cidade)
            .WithMany(x => x.Entregas)
            .HasForeignKey(x => x.CidadeId);

        builder.HasOne(x => x.Motoboy)
            .WithMany(x => x.Entregas)
            .HasForeignKey(x => x.MotoboyId);
    }
}

/// <summary>
/// Links a sale line item to ingredient products with a quantity. Each row has its own Id, so one
/// item can list many ingredients and can repeat the same product.
/// </summary>
public class VendaItemIngredienteMapping : IEntityTypeConfiguration<VendaItemIngrediente>
{
    public void Configure(EntityTypeBuilder<VendaItemIngrediente> builder)
    {
        builder.ToTable("VendaItemIngrediente");

        builder.HasKey(x => x.Id);

        builder.Property(x => x.Id)
            .IsRequired()
            .ValueGeneratedNever();

        builder.Property(x => x.VendaItemId)
            .IsRequired()
            .ValueGeneratedNever();

        builder.Property(x => x.ProdutoId)
            .IsRequired()
            .ValueGeneratedNever();

        builder.Property(x => x.Quantidade)
            .IsRequired();

        builder.HasOne(x => x.Produto)
            .WithMany(x => x.VendaItemIngredientes)
            .HasForeignKey(x => x.ProdutoId);

        builder.HasOne(x => x.VendaItem)
            .WithMany(x => x.Ingredientes)
            .HasForeignKey(x => x.VendaItemId);
    }
}

/// <summary>
/// Maps the sale line item. Its required monetary and fiscal columns are stored values, not
/// computed ones, so the totals must be filled in by the code that creates the item.
/// </summary>
public class VendaItemMapping : IEntityTypeConfiguration<VendaItem>
{
    public void Configure(EntityTypeBuilder<VendaItem> builder)
    {
        builder.ToTable("VendaItem");

        builder.HasKey(x => x.Id);

        builder.Property(x => x.Id)
            .ValueGeneratedNever();

        builder.Property(x => x.ProdutoId)
            .ValueGeneratedNever();

        builder.Property(x => x.VendaId)
            .ValueGeneratedNever();

        builder.Property(x => x.FuncionarioId)
            .ValueGeneratedNever();

        builder.Property(x => x.Quantidade)
            .IsRequired();

        builder.Property(x => x.Preco)
            .IsRequired();

        builder.Property(x => x.TotalBruto)
            .IsRequired();

        builder.Property(x => x.TotalDesconto)
            .IsRequired();

        // With HasDefaultValue, EF Core omits the column from the INSERT whenever the property
        // still holds its CLR default. The database default is then used in its place.
        builder.Property(x => x.TotalAcrescimo)
            .IsRequired()
            .HasDefaultValue(0);

        builder.Property(x => x.TotalLiquido)
            .IsRequired();

        // Rows inserted without a tax kind get Tributado.
        builder.Property(x => x.Tributo)
            .IsRequired()
            .HasDefaultValue(EFiscalTributo.Tributado);

        builder.Property(x => x.AliquotaIcms)
            .IsRequired()
            .HasDefaultValue(0);

        builder.Property(x => x.PisCofinsCst)
            .HasMaxLength(2)
            .IsRequired();

        builder.Property(x => x.PrecoCusto)
            .IsRequired()
            .HasDefaultValue(0);

        // Because 0 is the CLR default for this property, an item saved with FatorEstoqueUnitario
        // = 0 is inserted without that column. The database then stores 1, not 0.
        builder.Property(x => x.FatorEstoqueUnitario)
            .IsRequired()
            .HasDefaultValue(1);

        builder.HasOne(x => x.Funcionario)
            .WithMany(x => x.VendaItens)
            .HasForeignKey(x => x.FuncionarioId);

        builder.HasOne(x => x.Venda)
            .WithMany(x => x.VendaItens)
            .HasForeignKey(x => x.VendaId);

        builder.HasOne(x => x.Produto)
            .WithMany(x => x.VendaItens)
            .HasForeignKey(x => x.ProdutoId);

        // ValidationResult is runtime state of the entity and has no column.
        builder.Ignore(x => x.ValidationResult);
    }
}

/// <summary>
/// Holds an optional free-text note for a line item. The item's key doubles as this row's key, so
/// an item has at most one note.
/// </summary>
public class VendaItemObservacaoMapping : IEntityTypeConfiguration<VendaItemObservacao>
{
    public void Configure(EntityTypeBuilder<VendaItemObservacao> builder)
    {
        builder.ToTable("VendaItemObservacao");

        builder.HasKey(x => x.VendaItemId);

        builder.Property(x => x.VendaItemId)
            .IsRequired()
            .ValueGeneratedNever();

        builder.Property(x => x.Observacao)
            .IsRequired()
            .HasMaxLength(500);

        builder.HasOne(x => x.VendaItem)
            .WithOne(x => x.Observacao)
            .HasForeignKey<VendaItemObservacao>(x => x.VendaItemId);
    }
}

/// <summary>
/// Stores optical prescription values for a line item, one row per item. The values are grouped as
/// distance and near, then right and left eye, then spherical, cylindrical, axis and DP. Only
/// MedicoId is required.
/// </summary>
public class VendaItemReceitaOpticaMapping : IEntityTypeConfiguration<VendaItemReceitaOptica>
{
    public void Configure(EntityTypeBuilder<VendaItemReceitaOptica> builder)
    {
        builder.ToTable("VendaItemReceitaOptica");

        // VendaItemId is both the key and the foreign key to VendaItem, which is set up at the end
        // of this method.
        builder.HasKey(x => x.VendaItemId);

        builder.Property(x => x.MedicoId)
            .IsRequired()
            .ValueGeneratedNever();

        builder.Property(x => x.LongeDireitoEsferico);

        builder.Property(x => x.LongeDireitoCilindrico);

        builder.Property(x => x.LongeDireitoEixo);

        builder.Property(x => x.LongeDireitoDP);

        builder.Property(x => x.LongeEsquerdoEsferico);

        builder.Property(x => x.LongeEsquerdoCilindrico);

        builder.Property(x => x.LongeEsquerdoEixo);

        builder.Property(x => x.LongeEsquerdoDP);

        builder.Property(x => x.PertoDireitoEsferico);

        builder.Property(x => x.PertoDireitoCilindrico);

        builder.Property(x => x.PertoDireitoEixo);

        builder.Property(x => x.PertoDireitoDP);

        builder.Property(x => x.PertoEsquerdoEsferico);

        builder.Property(x => x.PertoEsquerdoCilindrico);

        builder.Property(x => x.PertoEsquerdoEixo);

        builder.Property(x => x.PertoEsquerdoDP);

        builder.HasOne(x => x.VendaItem)
            .WithOne(x => x.ReceitaOptica)
            .HasForeignKey<VendaItemReceitaOptica>(x => x.VendaItemId);
    }
}

/// <summary>
/// Maps the sale header. Line items, delivery and efetivação attach to it through the other
/// configurations above.
/// </summary>
internal class VendaMapping : IEntityTypeConfiguration<Venda>
{
    public void Configure(EntityTypeBuilder<Venda> builder)
    {
        builder.ToTable("Venda");

        builder.HasKey(x => x.Id);

        builder.Property(x => x.Id)
            .ValueGeneratedNever();

        builder.Property(x => x.ClienteId)
            .ValueGeneratedNever();

        builder.Property(x => x.LancamentoId)
            .ValueGeneratedNever();

        builder.Property(x => x.FuncionarioId)
            .ValueGeneratedNever();

        // CpfCnpj is an owned type, so it has no table of its own. Its Documento lands in a column
        // named "Documento" on the Venda table, capped at 14 characters, the digit count of an
        // unformatted CNPJ.
        builder.OwnsOne(x => x.CpfCnpj, doc =>
        {
            doc.Property(x => x.Documento).HasColumnName("Documento").HasMaxLength(14);
            // DocumentoValido is derived from the document value, so it is not persisted.
            doc.Ignore(x => x.DocumentoValido);
        });

        builder.Property(x => x.Cupom)
            .HasMaxLength(10);

        builder.Property(x => x.TotalDesconto)
            .IsRequired();

        builder.Property(x => x.TotalLiquido)
            .IsRequired();

        // Like the item-level total, a zero TotalAcrescimo is left to the database default of 0.
        // Other values are written as given.
        builder.Property(x => x.TotalAcrescimo)
            .IsRequired()
            .HasDefaultValue(0);

        builder.Property(x => x.TotalProdutos)
            .IsRequired();

        builder.Ignore(x => x.ValidationResult);
    }
}
