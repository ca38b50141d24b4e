/*
 * Stores FinanceiroRenegociacao as a one-to-one extension of Financeiro. Its primary key
 * FinanceiroId is also the foreign key, so each Financeiro has at most one renegotiation row, and
 * the key must be copied from an existing Financeiro.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DRAMEREL.Domain.Valores.Entities;

namespace DRAMEREL.Infrastructure.Persistence.Mapping.Valores
{
    public class FinanceiroRenegociacaoMapping : IEntityTypeConfiguration<FinanceiroRenegociacao>
    {
        public void Configure(EntityTypeBuilder<FinanceiroRenegociacao> builder)
        {
            builder.ToTable("FinanceiroRenegociacao").HasKey(x => x.FinanceiroId);

            builder.Property(x => x.FinanceiroId)
                   .IsRequired()
                   .ValueGeneratedNever();

            builder.Property(x => x.TotalBruto)
                   .IsRequired();

            builder.Property(x => x.TotalDesconto)
                   .IsRequired();

            builder.Property(x => x.TotalAcrescimo)
                   .IsRequired();

            builder.Property(x => x.TotalLiquido)
                   .IsRequired();

            // The generic argument names FinanceiroRenegociacao as the dependent side. EF needs
            // this in a one-to-one to know which table holds the foreign key.
            builder.HasOne(x => x.Financeiro)
                   .WithOne(x => x.FinanceiroRenegociacao)
                   .HasForeignKey<FinanceiroRenegociacao>(x => x.FinanceiroId);
        }
    }
}
