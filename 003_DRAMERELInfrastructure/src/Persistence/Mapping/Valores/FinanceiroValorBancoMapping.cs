/*
 * Maps FinanceiroValorBanco as a one-to-one extension of FinanceiroValor that shares its Id, with
 * a required link to a ContaBanco. Status is required, and IdConciliacao has only a 40-character
 * limit.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DRAMEREL.Domain.Valores.Entities;

namespace DRAMEREL.Infrastructure.Persistence.Mapping.Valores
{
    public class FinanceiroValorBancoMapping : IEntityTypeConfiguration<FinanceiroValorBanco>
    {
        public void Configure(EntityTypeBuilder<FinanceiroValorBanco> builder)
        {
            builder.ToTable("FinanceiroValorBanco");

            builder.HasKey(x => x.Id);

            builder.Property(x => x.Id)
                .IsRequired()
                .ValueGeneratedNever();

            builder.Property(x => x.ContaBancoId)
                .IsRequired()
                .ValueGeneratedNever();

            builder.Property(x => x.Status)
                .IsRequired();

            builder.Property(x => x.IdConciliacao)
                .HasMaxLength(40);

            // Many rows can point to the same ContaBanco, listed in its FinanceiroValorBancos
            // collection.
            builder.HasOne(x => x.ContaBanco)
                .WithMany(x => x.FinanceiroValorBancos)
                .HasForeignKey(x => x.ContaBancoId);

            // The foreign key to FinanceiroValor is Id itself, so this row's Id must equal an
            // existing FinanceiroValor's Id.
            builder.HasOne(x => x.FinanceiroValor)
                .WithOne(x => x.FinanceiroValorBanco)
                .HasForeignKey<FinanceiroValorBanco>(x => x.Id);
        }
    }
}
