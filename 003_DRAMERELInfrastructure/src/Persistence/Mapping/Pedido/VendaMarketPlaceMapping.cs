/*
 * Maps marketplace data for a sale to VendaMarketPlace, keyed by the sale's own VendaId so a sale
 * has at most one such row, and links it to the MarketPlace that lists it in VendasMarketPlace.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.ControleMarketPlace.Entities;
using DRAMEREL.Domain.Manifesto.Entities;
using DRAMEREL.Domain.Movimentacao.Entities;
using DRAMEREL.Domain.Pedido.Entities;
using System.Xml.Serialization;

namespace DRAMEREL.Infrastructure.Persistence.Mapping.Pedido
{
    public class VendaMarketPlaceMapping : IEntityTypeConfiguration<VendaMarketPlace>
    {
        public void Configure(EntityTypeBuilder<VendaMarketPlace> builder)
        {
            builder.ToTable("VendaMarketPlace");
            // VendaId is both key and foreign key to Venda, so the row requires a Venda with the
            // same id.
            builder.HasKey(x => x.VendaId);
            
            builder.Property(x => x.VendaId)
                .IsRequired()
                .ValueGeneratedNever();
            
            // Required, so each row names exactly one marketplace.
            builder.Property(x => x.MarketPlaceId)
                .IsRequired()
                .ValueGeneratedNever();
            
            builder.Property(x => x.Status)
                .IsRequired();
            
            builder.Property(x => x.NumeroNota)
                .IsRequired();
            
            // TotalTaxa and TotalComissao are stored totals; this mapping does not compute them
            // from anything.
            builder.Property(x => x.TotalTaxa)
                .IsRequired();
           
            builder.Property(x => x.TotalComissao)
                .IsRequired();

            builder.HasOne(x=> x.Venda)
                .WithOne(y=> y.VendaMarketPlace)
                .HasForeignKey<VendaMarketPlace>(x=> x.VendaId);

            builder.HasOne(x => x.MarketPlace)
                .WithMany(y => y.VendasMarketPlace)
                .HasForeignKey(x => x.MarketPlaceId);
        }
    }
}
