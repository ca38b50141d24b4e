/*
 * Maps FiscalPagamento as numbered payment lines, each belonging to one Fiscal through FiscalId
 * and holding a payment form, amount and received value.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DRAMEREL.Domain.ControleFiscal.Entities;

namespace DRAMEREL.Infrastructure.Persistence.Mapping.ControleFiscal
{
    public class FiscalPagamentoMapping : IEntityTypeConfiguration<FiscalPagamento>
    {
        public void Configure(EntityTypeBuilder<FiscalPagamento> builder)
        {
            builder.ToTable("FiscalPagamento");

            builder.HasKey(x => x.Id);
            // Both Id and FiscalId are set by the application, and neither is generated on insert.
            builder.Property(x => x.Id).IsRequired().ValueGeneratedNever();
            builder.Property(x => x.FiscalId).IsRequired().ValueGeneratedNever();
            // Sequencia is required, but this mapping declares no index or uniqueness for it
            // within a Fiscal.
            builder.Property(x => x.Sequencia).IsRequired();

            builder.Property(x => x.FormaPagamento).IsRequired();
            builder.Property(x => x.Valor).IsRequired();
            builder.Property(x => x.Recebido).IsRequired();

            builder.HasOne(x => x.Fiscal).WithMany(x => x.Pagamentos)
                   .HasForeignKey(x => x.FiscalId);
        }
    }
}
