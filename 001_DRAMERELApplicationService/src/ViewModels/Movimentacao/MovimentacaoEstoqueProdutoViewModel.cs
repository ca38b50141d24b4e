/*
 * One product line inside a stock movement, with barcode, name, quantity, unit price and line
 * total.
 */
namespace DRAMEREL.ApplicationService.ViewModels.Movimentacao
{
    public class MovimentacaoEstoqueProdutoViewModel
    {
        public Guid ProdutoId { get; set; }

        public string CodigoBarra { get; set; }

        public string NomeProduto { get; set; }

        public decimal Quantidade { get; set; }

        public decimal Preco { get; set; }

        /// <summary>
        /// Total is a plain stored value; nothing here derives it from Quantidade and Preco.
        /// </summary>
        public decimal Total { get; set; }
    }
}
