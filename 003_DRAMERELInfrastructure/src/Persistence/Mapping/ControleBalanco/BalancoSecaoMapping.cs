/*
 * Maps the numbered sections of a Balanco, each with a caller-assigned Id and a required BalancoId
 * and NumeroSecao.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DRAMEREL.Domain.ControleBalanco.Entities;

namespace DRAMEREL.Infrastructure.Persistence.Mapping.ControleBalanco
{
    public class BalancoSecaoMapping : IEntityTypeConfiguration<BalancoSecao>
    {
        public void Configure(EntityTypeBuilder<BalancoSecao> builder)
        {
            builder.ToTable("BalancoSecao");
            builder.HasKey(x => x.Id);

            builder.Property(x => x.Id).IsRequired().ValueGeneratedNever();
            builder.Property(x => x.BalancoId).IsRequired().ValueGeneratedNever();
            // No unique index is declared on BalancoId with NumeroSecao, so this mapping alone
            // lets two sections of one Balanco share a number.
            builder.Property(x => x.NumeroSecao).IsRequired();

            builder.HasOne(x => x.Balanco)
                .WithMany(x => x.Sessoes)
                .HasForeignKey(x => x.BalancoId);
        }
    }
}
