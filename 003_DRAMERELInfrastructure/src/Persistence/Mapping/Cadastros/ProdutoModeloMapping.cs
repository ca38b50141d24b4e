/*
 * Maps ProdutoModelo to its own table with an application-assigned key, a required model name up
 * to 150 characters and a required Eliminado flag.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DRAMEREL.Domain.Cadastros.Entities;

namespace DRAMEREL.Infrastructure.Persistence.Mapping.Cadastros;

public class ProdutoModeloMapping : IEntityTypeConfiguration<ProdutoModelo>
{
    public void Configure(EntityTypeBuilder<ProdutoModelo> builder)
    {
        builder.ToTable("ProdutoModelo");

        builder.HasKey(x => x.Id);

        // Id is never generated, so it must be set before saving.
        builder.Property(x => x.Id)
            .IsRequired()
            .ValueGeneratedNever();

        builder.Property(x => x.NomeModelo)
            .IsRequired()
            .HasMaxLength(150);

        builder.Property(x => x.Eliminado)
            .IsRequired();
    }
}
