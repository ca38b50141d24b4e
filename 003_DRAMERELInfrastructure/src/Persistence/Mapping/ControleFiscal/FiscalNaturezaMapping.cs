/*
 * Tells Entity Framework Core how to store FiscalNatureza in the FiscalNatureza table. It sets a
 * key that the application assigns, a required nature text, and operation and purpose fields. It
 * also maps a block of four-character CFOP columns, flags for which taxes get calculated, and a
 * many-to-one link to an accounting account. Configure runs when the model is built and this
 * configuration is applied to it.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DRAMEREL.Domain.ControleFiscal.Entities;

namespace DRAMEREL.Infrastructure.Persistence.Mapping.ControleFiscal
{
    public class FiscalNaturezaMapping : IEntityTypeConfiguration<FiscalNatureza>
    {
        public void Configure(EntityTypeBuilder<FiscalNatureza> builder)
        {
            builder.ToTable("FiscalNatureza");

            builder.HasKey(x => x.Id);
            // ValueGeneratedNever means the database creates no key, so each new row needs its Id
            // set before SaveChanges.
            builder.Property(x => x.Id).IsRequired().ValueGeneratedNever();

            builder.Property(x => x.Natureza).IsRequired().HasMaxLength(100);
            builder.Property(x => x.Operacao).IsRequired();
            builder.Property(x => x.Finalidade).IsRequired();
            // Tributo has no IsRequired, so whether its column allows null follows its CLR type.
            builder.Property(x => x.Tributo);

            // Every CFOP column is required and capped at four characters, so a longer code fails
            // when saved, not when assigned.
            builder.Property(x => x.CfopTribPFDE).IsRequired().HasMaxLength(4);
            builder.Property(x => x.CfopTribPFFE).IsRequired().HasMaxLength(4);
            builder.Property(x => x.CfopTribPJFEComInsc).IsRequired().HasMaxLength(4);
            builder.Property(x => x.CfopStDE).IsRequired().HasMaxLength(4);
            builder.Property(x => x.CfopStFE).IsRequired().HasMaxLength(4);
            builder.Property(x => x.CfopIsentoDE).IsRequired().HasMaxLength(4);
            builder.Property(x => x.CfopIsentoFE).IsRequired().HasMaxLength(4);
            builder.Property(x => x.CfopNaoTributadoDE).IsRequired().HasMaxLength(4);
            builder.Property(x => x.CfopNaoTributadoFE).IsRequired().HasMaxLength(4);
            builder.Property(x => x.CfopServicoDE).IsRequired().HasMaxLength(4);
            builder.Property(x => x.CfopServicoFE).IsRequired().HasMaxLength(4);
            builder.Property(x => x.CfopEcfDE).IsRequired().HasMaxLength(4);
            builder.Property(x => x.CfopEcfFE).IsRequired().HasMaxLength(4);

            builder.Property(x => x.CalculaIcms).IsRequired();
            builder.Property(x => x.CalculaIpi).IsRequired();
            builder.Property(x => x.CalculaSt).IsRequired();
            builder.Property(x => x.CalculaPisCofins).IsRequired();
            builder.Property(x => x.RelacionaNotaEcf).IsRequired();

            // Each ContaContabil can own many natures through ContaContabilId, and the property's
            // type decides whether the link is optional.
            builder.HasOne(x => x.ContaContabil)
                   .WithMany(x => x.FiscalNaturezas)
                   .HasForeignKey(x => x.ContaContabilId);
        }
    }
}
