/*
 * Holds one product's unit, stock quantity, cost and account for an inventory.
 */
namespace DRAMEREL.ApplicationService.Services.ControleFiscal.Sped
{
    public class SpedInventarioItem
    {
        public SpedInventarioItem(Guid produtoId, string unidade, decimal estoque, decimal precoCusto, string contaAnalitica)
        {
            ProdutoId = produtoId;
            Unidade = unidade;
            PrecoCusto = precoCusto;
            Estoque = estoque;
            ContaAnalitica = contaAnalitica;
        }

        private string _contaAnalitica = "";
        public Guid ProdutoId { get; set; }
        public string Unidade { get; set; }
        public decimal PrecoCusto { get; set; }
        public decimal Estoque { get; set; }
        public string ContaAnalitica
        {
            get
            {
                // An empty account reads back as NI, and the constructor assigns through this
                // setter, so an empty argument does too. A null account is returned as null,
                // because it does not equal the empty string.
                if (_contaAnalitica == "") return "NI";
                return _contaAnalitica;
            }
            set
            {
                _contaAnalitica = value;
            }
        }
    }
}
