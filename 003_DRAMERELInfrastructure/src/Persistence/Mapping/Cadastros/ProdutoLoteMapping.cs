/*
 * Maps ProdutoLote to its table: a caller-assigned key, a required lot number up to 20 characters,
 * an expiry date and an archived flag, with each lot linked to its product through ProdutoId.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DRAMEREL.Domain.Cadastros.Entities;

namespace DRAMEREL.Infrastructure.Persistence.Mapping.Cadastros;

public class ProdutoLoteMapping : IEntityTypeConfiguration<ProdutoLote>
{
    public void Configure(EntityTypeBuilder<ProdutoLote> builder)
    {
        builder.ToTable("ProdutoLote");

        builder.HasKey(x => x.Id);

        // Ids are never generated, so each lot needs its Id set before saving.
        builder.Property(x => x.Id)
            .IsRequired()
            .ValueGeneratedNever();

        builder.Property(x => x.NumeroLote)
            .IsRequired()
            .HasMaxLength(20);

        builder.Property(x => x.DataVencimento)
            .IsRequired();

        builder.Property(x => x.Arquivado)
            .IsRequired();

        builder.HasOne(x => x.Produto)
            .WithMany(x => x.Lotes)
            .HasForeignKey(x => x.ProdutoId);
    }
}
