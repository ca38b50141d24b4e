/*
 * Maps MarketPlace account settings to a table: the account name, an application id, a token, a
 * unit fee, a commission and the date of the last sale. Each account points to two parent groups,
 * one for freight and one for commission, through separate foreign keys that the application must
 * assign.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DRAMEREL.Domain.ControleMarketPlace.Entities;

namespace DRAMEREL.Infrastructure.Persistence.Mapping.ControleMarketPlace;

public class MarketPlaceMapping : IEntityTypeConfiguration<MarketPlace>
{
    public void Configure(EntityTypeBuilder<MarketPlace> builder)
    {
        builder.ToTable(nameof(MarketPlace));
        
        builder.HasKey(x => x.Id); 
        builder.Property(x => x.Id).IsRequired().ValueGeneratedNever();
        builder.Property(x => x.Marketplace).IsRequired();
        builder.Property(x => x.NomeConta).IsRequired().HasMaxLength(300);
        // IdAplicativo and Token are not marked required and allow up to 5000 characters each.
        builder.Property(x => x.IdAplicativo).HasMaxLength(5000);
        builder.Property(x => x.FreteContaGrupoId).IsRequired().ValueGeneratedNever();
        builder.Property(x => x.ComissaoContaGrupoId).IsRequired().ValueGeneratedNever();
        builder.Property(x => x.Token).HasMaxLength(5000);
        builder.Property(x => x.TaxaUnitaria).IsRequired();
        builder.Property(x => x.DesconsiderarTaxaQuandoInformadoFrete).IsRequired();
        builder.Property(x => x.Comissao).IsRequired();
        builder.Property(x => x.DataUltimaVenda);
        
        // These are two distinct relationships, each with its own inverse collection,
        // MarketPlaceFretes and MarketPlaceComissoes. So one group can be the freight group for
        // some accounts and the commission group for others.
        builder.HasOne(x => x.FreteContaGrupo).WithMany(x => x.MarketPlaceFretes).HasForeignKey(x => x.FreteContaGrupoId);
        builder.HasOne(x => x.ComissaoContaGrupo).WithMany(x => x.MarketPlaceComissoes).HasForeignKey(x => x.ComissaoContaGrupoId);
    }
}
