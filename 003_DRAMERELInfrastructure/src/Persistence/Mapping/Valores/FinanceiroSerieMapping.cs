/*
 * Maps FinanceiroSerie as a one-to-one extension of Financeiro, sharing the Financeiro key. Each
 * row also has a many-to-one link to Cidade.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DRAMEREL.Domain.Valores.Entities;

namespace DRAMEREL.Infrastructure.Persistence.Mapping.Valores
{
    public class FinanceiroSerieMapping : IEntityTypeConfiguration<FinanceiroSerie>
    {
        public void Configure(EntityTypeBuilder<FinanceiroSerie> builder)
        {
            builder.ToTable("FinanceiroSerie");

            builder.HasKey(x => x.FinanceiroId);

            builder.Property(x => x.FinanceiroId)
                .IsRequired()
                .ValueGeneratedNever();

            // These columns get no explicit settings, so their types and nullability follow the
            // entity's properties by convention.
            builder.Property(x => x.NumeroNota);

            builder.Property(x => x.Serie);

            builder.Property(x => x.Subserie);

            builder.Property(x => x.ChaveAcesso);

            builder.Property(x => x.CidadeId);

            builder.Property(x => x.TotalIcms);

            builder.Property(x => x.TotalPis);

            builder.Property(x => x.TotalCofins);

            // FinanceiroId is both the key and the foreign key, so a series row exists only for an
            // already saved Financeiro.
            builder.HasOne(x => x.Financeiro)
                .WithOne(x => x.FinanceiroSerie)
                .HasForeignKey<FinanceiroSerie>(x => x.FinanceiroId);

            // Many series rows can share one Cidade, and they are reachable from
            // Cidade.FinanceiroSeries.
            builder.HasOne(x => x.Cidade)
                .WithMany(x => x.FinanceiroSeries)
                .HasForeignKey(x => x.CidadeId);
        }
    }
}
