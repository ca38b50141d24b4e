/*
 * Configures EF Core storage for quantity price bands: a table with an application-assigned key,
 * six required columns, and two required links, one to the product and one to the company, whose
 * PrecosPorQuantidade collections gather that product's or company's bands.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DRAMEREL.Domain.Cadastros.Entities;

namespace DRAMEREL.Infrastructure.Persistence.Mapping.Cadastros;

/// <summary>
/// Maps price bands by quantity: for a product in a company, the cash and instalment prices that
/// apply from QuantidadeInicial to QuantidadeFinal.
/// </summary>
public class ProdutoPrecoQuantidadeMapping : IEntityTypeConfiguration<ProdutoPrecoQuantidade>
{
    public void Configure(EntityTypeBuilder<ProdutoPrecoQuantidade> builder)
    {
        builder.ToTable("ProdutoPrecoQuantidade");

        builder.HasKey(x => x.Id);

        builder.Property(x => x.Id)
            .IsRequired()
            .ValueGeneratedNever();

        builder.Property(x => x.ProdutoId)
            .IsRequired();

        builder.Property(x => x.EmpresaId)
            .IsRequired();

        // Nothing in the mapping checks that QuantidadeInicial does not exceed QuantidadeFinal, or
        // that bands of one product and company do not overlap, so any such rule lives outside the
        // schema.
        builder.Property(x => x.QuantidadeInicial)
            .IsRequired();

        builder.Property(x => x.QuantidadeFinal)
            .IsRequired();

        builder.Property(x => x.PrecoVista)
            .IsRequired();

        builder.Property(x => x.PrecoPrazo)
            .IsRequired();

        builder.HasOne(x => x.Produto)
            .WithMany(x => x.PrecosPorQuantidade)
            .HasForeignKey(x => x.ProdutoId);

        builder.HasOne(x => x.Empresa)
            .WithMany(x => x.PrecosPorQuantidade)
            .HasForeignKey(x => x.EmpresaId);
    }
}
