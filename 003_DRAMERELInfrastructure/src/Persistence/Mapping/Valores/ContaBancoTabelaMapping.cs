/*
 * Maps the ContaBancoTabela entity to its table for Entity Framework Core. The key comes from the
 * application, and the bank name and bank number are required, capped at 150 and 6 characters.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DRAMEREL.Domain.Valores.Entities;

namespace DRAMEREL.Infrastructure.Persistence.Mapping.Valores
{
    public class ContaBancoTabelaMapping : IEntityTypeConfiguration<ContaBancoTabela>
    {
        public void Configure(EntityTypeBuilder<ContaBancoTabela> builder)
        {
            builder.ToTable("ContaBancoTabela");
            builder.HasKey(x => x.Id);

            // ValueGeneratedNever stops EF from expecting a database-generated key, so callers
            // must set Id before adding the entity.
            builder.Property(x => x.Id)
                .IsRequired()
                .ValueGeneratedNever();

            builder.Property(x => x.NomeBanco)
                .IsRequired()
                .HasMaxLength(150);

            builder.Property(x => x.NumeroBanco)
                .IsRequired()
                .HasMaxLength(6);
        }
    }
}
