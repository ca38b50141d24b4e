/*
 * Maps plans attached directly to an Adquirente through Adquirente.Planos, each with a required
 * card type, installment count and commission; AdquirenteBandeiraPlano keeps the same fields per
 * brand link.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DRAMEREL.Domain.Valores.Entities;
using DRAMEREL.Domain.Valores.Enums;

namespace DRAMEREL.Infrastructure.Persistence.Mapping.Valores
{
    public class AdquirentePlanoMapping : IEntityTypeConfiguration<AdquirentePlano>
    {
        public void Configure(EntityTypeBuilder<AdquirentePlano> builder) {
            builder.ToTable("AdquirentePlano");
            builder.HasKey(x => x.Id);

            // Neither EF Core nor the database generates the key, so callers must assign Id before
            // adding.
            builder.Property(x => x.Id).ValueGeneratedNever();
            builder.Property(x => x.AdquirenteId).IsRequired();

            builder.Property(x => x.TipoCartao).IsRequired();

            builder.Property(x => x.Parcelas).IsRequired();
            builder.Property(x => x.Comissao).IsRequired();
            
            builder
                .HasOne(x => x.Adquirente)
                .WithMany(x => x.Planos)
                .HasForeignKey(x => x.AdquirenteId);

            builder.Ignore(x => x.ValidationResult);
        }
    }
}
