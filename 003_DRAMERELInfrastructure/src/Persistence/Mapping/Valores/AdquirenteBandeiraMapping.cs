/*
 * Maps the link entity that pairs an Adquirente with a CartaoBandeira and gives each side a
 * collection of these links; both foreign keys are required, so a link row needs both ends.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DRAMEREL.Domain.Valores.Entities;

namespace DRAMEREL.Infrastructure.Persistence.Mapping.Valores
{
    public class AdquirenteBandeiraMapping : IEntityTypeConfiguration<AdquirenteBandeira>
    {
        public void Configure(EntityTypeBuilder<AdquirenteBandeira> builder) {
            builder.ToTable("AdquirenteBandeira");
            builder.HasKey(x => x.Id);

            builder.Property(x => x.AdquirenteId).IsRequired();
            builder.Property(x => x.CartaoBandeiraId).IsRequired();

            builder.HasOne(x => x.Adquirente)
                .WithMany(x => x.Bandeiras)
                .HasForeignKey(x => x.AdquirenteId);

            // CartaoBandeiraMapping configures this same relationship from the other side, and
            // both places must name the same foreign key.
            builder.HasOne(x => x.CartaoBandeira)
                .WithMany(x => x.AdquirenteBandeiras)
                .HasForeignKey(x => x.CartaoBandeiraId);

            builder.Ignore(x => x.ValidationResult);
        }
    }
}
