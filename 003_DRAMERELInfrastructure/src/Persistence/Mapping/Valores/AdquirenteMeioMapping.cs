/*
 * Maps the payment means registered for an Adquirente, reached through Adquirente.MeiosPagamento,
 * with length limits on the text columns and database defaults for the two flags.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DRAMEREL.Domain.Valores.Entities;

namespace DRAMEREL.Infrastructure.Persistence.Mapping.Valores
{
    public class AdquirenteMeioMapping : IEntityTypeConfiguration<AdquirenteMeio>
    {
        public void Configure(EntityTypeBuilder<AdquirenteMeio> builder) {
            builder.ToTable("AdquirenteMeio");
            builder.HasKey(x => x.Id);

            // EF Core generates no key here, so each entity must carry its Id before it is added.
            builder.Property(x => x.Id).ValueGeneratedNever();
            builder.Property(x => x.AdquirenteId).IsRequired();

            builder.Property(x => x.TipoIntegracao).IsRequired();

            builder.Property(x => x.Descricao).HasMaxLength(10).IsRequired();
            builder.Property(x => x.NumeroSerie).HasMaxLength(150).IsRequired();

            // ValueGeneratedNever makes EF Core always send the entity's value, so a false Ativo
            // is written rather than replaced by the database default of true.
            builder.Property(x => x.Ativo).IsRequired().HasDefaultValue(true).ValueGeneratedNever();
            builder.Property(x => x.MeioPadrao).IsRequired().HasDefaultValue(false);

            builder
                .HasOne(x => x.Adquirente)
                .WithMany(x => x.MeiosPagamento)
                .HasForeignKey(x => x.AdquirenteId);

            builder.Ignore(x => x.ValidationResult);
        }
    }
}
