/*
 * Configures how Compra rows are stored. The key and the Lancamento and Pessoa ids come from the
 * application, text columns get fixed maximum lengths, and every total is non-nullable. Each
 * Compra belongs to one Lancamento, one Pessoa and one Empresa, and each of these lists its rows
 * through a Compras collection.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DRAMEREL.Domain.ControleCompra.Entities;

namespace DRAMEREL.Infrastructure.Persistence.Mapping.ControleCompra;

public class CompraMapping : IEntityTypeConfiguration<Compra>
{
    public void Configure(EntityTypeBuilder<Compra> builder)
    {
        builder.ToTable("Compra");

        builder.HasKey(x => x.Id);

        // ValueGeneratedNever means Id must be filled in before the entity is added, because the
        // database will not create it.
        builder.Property(x => x.Id).IsRequired().ValueGeneratedNever();

        builder.Property(x => x.LancamentoId).IsRequired().ValueGeneratedNever();

        builder.Property(x => x.PessoaId).IsRequired().ValueGeneratedNever();

        builder.Property(x => x.EmpresaId).IsRequired();

        builder.Property(x => x.DataNota).IsRequired();

        builder.Property(x => x.DataEntrega).IsRequired();

        builder.Property(x => x.NumeroNota).IsRequired().HasMaxLength(10);

        builder.Property(x => x.Serie).IsRequired().HasMaxLength(3);

        // ChaveAcesso is the only property here without IsRequired, so it may be null; when
        // present it holds at most 44 characters.
        builder.Property(x => x.ChaveAcesso).HasMaxLength(44);

        builder.Property(x => x.TotalProduto).IsRequired();

        builder.Property(x => x.Desconto).IsRequired();

        builder.Property(x => x.TotalIcms).IsRequired();

        builder.Property(x => x.TotalIpi).IsRequired();

        builder.Property(x => x.TotalSt).IsRequired();
        
        builder.Property(x => x.TotalPis).IsRequired();
        
        builder.Property(x => x.TotalCofins).IsRequired();

        builder.Property(x => x.TotalFrete).IsRequired();

        builder.Property(x => x.FreteIncluso).IsRequired();

        builder.Property(x => x.TotalOutros).IsRequired();

        builder.Property(x => x.TotalCompra).IsRequired();

        builder.Property(x => x.TotalPago).IsRequired();

        // The database default of true applies to inserts that leave AtualizaEstoque out of the
        // statement.
        builder.Property(x => x.AtualizaEstoque)
            .IsRequired()
            .HasDefaultValue(true);

        // No OnDelete is given, so EF Core's convention for a required foreign key applies to all
        // three relations: deleting the parent cascades to its Compra rows.
        builder.HasOne(x => x.Lancamento)
            .WithMany(x => x.Compras)
            .HasForeignKey(x => x.LancamentoId);

        builder.HasOne(x => x.Pessoa)
            .WithMany(x => x.Compras)
            .HasForeignKey(x => x.PessoaId);

        builder.HasOne(x => x.Empresa)
            .WithMany(x => x.Compras)
            .HasForeignKey(x => x.EmpresaId);
    }
}
