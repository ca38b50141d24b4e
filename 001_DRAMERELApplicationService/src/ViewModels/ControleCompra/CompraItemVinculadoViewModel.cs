/*
 * Holds one purchase-item row that ties a purchase invoice to a product. It has entry, invoice and
 * delivery dates, the access key, the supplier, the quantity and unit both as invoiced and as
 * entered, FracaoVenda, unit price and product total, plus current stock and average cost. All
 * members are plain settable properties, with no computed values.
 */
using System;

namespace DRAMEREL.ApplicationService.ViewModels.ControleCompra
{
    public class CompraItemVinculadoViewModel
    {
        public Guid CompraId { get; set; }
        public Guid ProdutoId { get; set; }
        public DateTime DataLancamento { get; set; }
        public DateTime DataNota { get; set; }
        public DateTime DataEntrega { get; set; }
        public string ChaveAcesso { get; set; }
        public int NumeroNota { get; set; }
        public string Fornecedor { get; set; }
        public string CodigoProdutoFornecedor { get; set; }
        public string NomeProduto { get; set; }
        public decimal QuantidadeNota { get; set; }
        public string UnidadeNota { get; set; }
        public decimal FracaoVenda { get; set; }
        public decimal QuantidadeEntrada { get; set; }
        public string UnidadeEntrada { get; set; }
        public decimal PrecoUnitario { get; set; }
        public decimal TotalProduto { get; set; }
        public decimal EstoqueAtual { get; set; }
        public decimal CustoMedio { get; set; }
    }
}
