/*
 * One marketplace order item. Total is stored as given and is not computed from Quantidade and
 * Preco.
 */
namespace DRAMEREL.ApplicationService.ViewModels.ControleMarketplace
{
    public class VendaItemMarketplaceViewModel
    {
        public string Id { get; set; }
        public string Sku { get; set; }
        public string NomeProduto { get; set; }
        public decimal Quantidade { get; set; }
        public decimal Preco { get; set; }
        public decimal Total { get; set; }

    }
}
