/*
 * Maps the plans of one Adquirente–CartaoBandeira link, reached through AdquirenteBandeira.Planos;
 * each row holds a required card type, installment count and commission.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DRAMEREL.Domain.Valores.Entities;
using DRAMEREL.Domain.Valores.Enums;

namespace DRAMEREL.Infrastructure.Persistence.Mapping.Valores
{
    internal class AdquirenteBandeiraPlanoMapping : IEntityTypeConfiguration<AdquirenteBandeiraPlano>
    {
        public void Configure(EntityTypeBuilder<AdquirenteBandeiraPlano> builder) {
            builder.ToTable("AdquirenteBandeiraPlano");
            // Unlike AdquirentePlano, Id is not marked ValueGeneratedNever, so EF Core's default
            // key generation applies.
            builder.HasKey(x => x.Id);

            builder.Property(x => x.TipoCartao).IsRequired();

            builder.Property(x => x.AdquirenteBandeiraId).IsRequired();
            builder.Property(x => x.Parcelas).IsRequired();
            builder.Property(x => x.Comissao).IsRequired();
                       
            builder.HasOne(x => x.AdquirenteBandeira)
                .WithMany(x => x.Planos)
                .HasForeignKey(x => x.AdquirenteBandeiraId);

            builder.Ignore(x => x.ValidationResult);
        }
    }
}
