using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DRAMEREL.Domain.Cadastros.Entities;

namespace DRAMEREL.Infrastructure.Persistence.Mapping.Cadastros;

/// <summary>
/// Links a product of a company to its code in the Dralenix catalogue, with the sale price
/// used there.
/// </summary>
public class ProdutoDralenixMapping : IEntityTypeConfiguration<ProdutoDralenix>
{
    public void Configure(EntityTypeBuilder<ProdutoDralenix> builder)
    {
        builder.ToTable("ProdutoDralenix");

        builder.HasKey(x => x.Id);

        builder.Property(x => x.Id)
            .IsRequired()
            .ValueGeneratedNever();

        builder.Property(x => x.ProdutoId)
            .IsRequired();

        builder.Property(x => x.EmpresaId)
            .IsRequired();

        // The code is looked up together with EmpresaId.
        builder.Property(x => x.ProdutoDralenixId)
            .IsRequired();

        builder.Property(x => x.PrecoVenda)
            .IsRequired();

        builder.HasOne(x => x.Produto)
            .WithMany(x => x.ProdutosDralenix)
            .HasForeignKey(x => x.ProdutoId);

        builder.HasOne(x => x.Empresa)
            .WithMany(x => x.ProdutosDralenix)
            .HasForeignKey(x => x.EmpresaId);
    }
}
