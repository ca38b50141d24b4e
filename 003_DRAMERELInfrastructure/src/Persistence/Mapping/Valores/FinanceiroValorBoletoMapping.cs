/*
 * Maps FinanceiroValorBoleto as a one-to-one extension of FinanceiroValor keyed by
 * FinanceiroValorId. Each row also references a ContaBancoCarteira, whose Boletos collection lists
 * these rows. All three configured scalar columns are required and are filled by the application.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DRAMEREL.Domain.Valores.Entities;

namespace DRAMEREL.Infrastructure.Persistence.Mapping.Valores
{
    public class FinanceiroValorBoletoMapping : IEntityTypeConfiguration<FinanceiroValorBoleto>
    {
        public void Configure(EntityTypeBuilder<FinanceiroValorBoleto> builder)
        {
            builder.ToTable("FinanceiroValorBoleto");

            builder.HasKey(x => x.FinanceiroValorId);

            builder.Property(x => x.FinanceiroValorId)
                .IsRequired()
                .ValueGeneratedNever();

            builder.Property(x => x.ContaBancoCarteiraId)
                .IsRequired()
                .ValueGeneratedNever();

            // NossoNumero is not a key, yet ValueGeneratedNever still tells EF never to expect the
            // database to supply it.
            builder.Property(x => x.NossoNumero)
                .IsRequired()
                .ValueGeneratedNever();

            builder.HasOne(x => x.ContaBancoCarteira)
                .WithMany(x => x.Boletos)
                .HasForeignKey(x => x.ContaBancoCarteiraId);

            // FinanceiroValorId is both key and foreign key, so each FinanceiroValor can have at
            // most one boleto row.
            builder.HasOne(x => x.FinanceiroValor)
                .WithOne(x => x.FinanceiroBoleto)
                .HasForeignKey<FinanceiroValorBoleto>(x => x.FinanceiroValorId);
        }
    }
}
