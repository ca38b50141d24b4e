/*
 * Maps card brands with a required name of up to 50 characters and a required CodigoBandeiraNota,
 * and declares their one-to-many link to AdquirenteBandeira rows.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DRAMEREL.Domain.ControleFiscal.Enums;
using DRAMEREL.Domain.Valores.Entities;

namespace DRAMEREL.Infrastructure.Persistence.Mapping.Valores
{
    public class CartaoBandeiraMapping : IEntityTypeConfiguration<CartaoBandeira>
    {
        /************************************************
                          Implementação
        ************************************************/
        public void Configure(EntityTypeBuilder<CartaoBandeira> builder) {
            builder.ToTable("CartaoBandeira");
            builder.HasKey(x => x.Id);

            builder.Property(x => x.NomeBandeira).IsRequired().HasMaxLength(50);

            // Not marked required, so the column accepts null; at most 3 characters.
            builder.Property(x => x.CodigoConciliador).HasMaxLength(3);
            builder.Property(x => x.CodigoBandeiraNota).IsRequired();

            // Mirrors the relationship in AdquirenteBandeiraMapping; EF Core merges both into one,
            // so they must agree.
            builder.HasMany(x => x.AdquirenteBandeiras)
                    .WithOne(x => x.CartaoBandeira)
                    .HasForeignKey(x => x.CartaoBandeiraId);

            builder.Ignore(x => x.ValidationResult);
        }
    }
}
