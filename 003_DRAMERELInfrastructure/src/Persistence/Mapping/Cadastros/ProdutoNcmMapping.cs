/*
 * Maps ProdutoNcm to a table keyed by the Ncm code itself, holding required Cest, Tributo,
 * AliquotaIcms, ReducaoIcms and PIS/COFINS CST values and an optional PisCofinsNaturezaReceita.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DRAMEREL.Domain.Cadastros.Entities;

namespace DRAMEREL.Infrastructure.Persistence.Mapping.Cadastros;

public class ProdutoNcmMapping : IEntityTypeConfiguration<ProdutoNcm>
{
    public void Configure(EntityTypeBuilder<ProdutoNcm> builder)
    {
        builder.ToTable("ProdutoNcm");

        // The Ncm value itself is the primary key, so each code has at most one row; its
        // 8-character limit matches Produto.Ncm.
        builder.HasKey(x => x.Ncm);

        builder.Property(x => x.Ncm)
            .IsRequired()
            .HasMaxLength(8);

        builder.Property(x => x.Cest)
            .IsRequired()
            .HasMaxLength(7);

        builder.Property(x => x.Tributo)
            .IsRequired();

        builder.Property(x => x.AliquotaIcms)
            .IsRequired();

        builder.Property(x => x.ReducaoIcms)
            .IsRequired();

        builder.Property(x => x.PisCofinsCstVenda)
            .IsRequired();

        builder.Property(x => x.PisCofinsNaturezaReceita)
            .HasMaxLength(3);

        builder.Property(x => x.PisCofinsCstCompra)
            .IsRequired();

        builder.Ignore(x => x.ValidationResult);
    }
}
