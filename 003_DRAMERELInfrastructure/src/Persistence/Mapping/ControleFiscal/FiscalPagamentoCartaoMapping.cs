/*
 * Maps FiscalPagamentoCartao as a one-to-one card extension of FiscalPagamento. Its primary key is
 * also the foreign key to the payment, and each card row also points to one Adquirente.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DRAMEREL.Domain.ControleFiscal.Entities;

namespace DRAMEREL.Infrastructure.Persistence.Mapping.ControleFiscal
{
    public class FiscalPagamentoCartaoMapping : IEntityTypeConfiguration<FiscalPagamentoCartao>
    {
        public void Configure(EntityTypeBuilder<FiscalPagamentoCartao> builder)
        {
            builder.ToTable("FiscalPagamentoCartao");

            // The key is FiscalPagamentoId rather than a separate Id, so each payment can have at
            // most one card row.
            builder.HasKey(x => x.FiscalPagamentoId);
            builder.Property(x => x.FiscalPagamentoId).IsRequired().ValueGeneratedNever();

            builder.Property(x => x.AdquirenteId).IsRequired().ValueGeneratedNever();
            builder.Property(x => x.TipoIntegracao).IsRequired();
            // NSU and NumeroAutorizacao are optional, since card data may arrive without them.
            builder.Property(x => x.NSU);
            builder.Property(x => x.NumeroAutorizacao);

            builder.HasOne(x => x.FiscalPagamento).WithOne(x => x.FiscalPagamentoCartao)
                   .HasForeignKey<FiscalPagamentoCartao>(x => x.FiscalPagamentoId);

            builder.HasOne(x => x.Adquirente).WithMany(x => x.FiscalPagamentoCartoes)
                   .HasForeignKey(x => x.AdquirenteId);
        }
    }
}
