/*
 * Links a product to a marketplace account, with the Sku and sale price the product has in that
 * account, and stores the values as passed. The protected constructor leaves instances without
 * values to derived types or reflection-based tools.
 */
using System;

namespace DRAMEREL.Domain.ControleMarketPlace.Entities
{
    public class ProdutoMarketPlace
    {
        protected ProdutoMarketPlace(){}

        public ProdutoMarketPlace(Guid marketPlaceId, Guid produtoId, string sku, decimal precoVenda)
        {
            MarketPlaceId = marketPlaceId;
            ProdutoId = produtoId;
            Sku = sku;
            PrecoVenda = precoVenda;
        }


        public Guid MarketPlaceId { get; private set; }
        public Guid ProdutoId { get; private set; }
        public string Sku { get; private set; }
        public decimal PrecoVenda { get; private set; }
    }    
}
