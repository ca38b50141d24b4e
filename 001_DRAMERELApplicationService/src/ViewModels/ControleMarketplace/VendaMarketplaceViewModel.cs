/*
 * A marketplace order with its customer, items and payments.
 */
using System.Collections.Generic;

namespace DRAMEREL.ApplicationService.ViewModels.ControleMarketplace
{
    public class VendaMarketplaceViewModel
    {
        public string Id { get; set; }
        public System.DateTime DataVenda { get; set; }
        public ClienteVendaMarketplaceViewModel Cliente { get; set; }
        /// <summary>
        /// Itens and Pagamento are not initialized, so each is null until assigned.
        /// </summary>
        public List<VendaItemMarketplaceViewModel> Itens { get; set; }
        public List<PagamentoMarketplaceViewModel> Pagamento { get; set; }
    }
}
