/*
 * Read model for one purchase line linked to a product. It pairs the note's quantity, unit and
 * supplier code with an entry quantity and unit, the FracaoVenda relating them, and the product's
 * current stock and average cost. All members are plain settable properties with no logic.
 */
using System;

namespace DRAMEREL.Domain.ControleCompra.Commands.CompraCommands
{
    public class CompraItemVinculadoCommand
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
        public string UnidadeEntrada { get; set; }
        public decimal QuantidadeEntrada { get; set; }
        public decimal PrecoUnitario { get; set; }
        public decimal TotalProduto { get; set; }
        public decimal EstoqueAtual { get; set; }
        public decimal CustoMedio { get; set; }
    }
}
