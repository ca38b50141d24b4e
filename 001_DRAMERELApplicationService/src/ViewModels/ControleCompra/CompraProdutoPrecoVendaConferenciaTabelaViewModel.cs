/*
 * Holds one price table's markup, profit and sale price for a sale-price check.
 */
namespace DRAMEREL.ApplicationService.ViewModels.ControleCompra
{
    public class CompraProdutoPrecoVendaConferenciaTabelaViewModel
    {
        public string NomeTabela { get; set; }
        public decimal Markup { get; set; }
        public decimal Lucro { get; set; }
        public decimal PrecoVenda { get; set; }
    }
}
