/*
 * Holds one product line for display: its identifiers and name, quantity and unit price, an
 * optional supply date, an employee and a note, and cost data.
 */
using DRAMEREL.Domain.Pedido.Entities;
using System;

namespace DRAMEREL.Domain.CaixaDiario.Commands
{
    public class ProdutoVisualizaViewCommand
    {
        /// <summary>
        /// Leaves every value at its default. Only FatorEstoqueUnitario, PrecoCusto and
        /// ReceitaOptica can be set afterwards.
        /// </summary>
        public ProdutoVisualizaViewCommand()
        {
        }

        public ProdutoVisualizaViewCommand(Guid produtoId, string codigoBarra, string nomeProduto, decimal quantidade, decimal preco, DateTime? dataAbastecimento, string nomeFuncionario, string observacao, decimal fatorEstoqueUnitario, decimal precoCusto)
        {
            ProdutoId = produtoId;
            CodigoBarra = codigoBarra;
            NomeProduto = nomeProduto;
            Quantidade = quantidade;
            Preco = preco;
            DataAbastecimento = dataAbastecimento;
            NomeFuncionario = nomeFuncionario;
            Observacao = observacao;
            FatorEstoqueUnitario = fatorEstoqueUnitario;
            PrecoCusto = precoCusto;
        }

        public Guid ProdutoId { get; private set; }
        public string CodigoBarra { get; private set; }
        public string NomeProduto { get; private set; }
        public decimal Quantidade { get; private set; }
        public decimal Preco { get; private set; }
        /// <summary>
        /// Computed on every read as Quantidade times Preco, so it follows the current values and
        /// is never stored; for example, 2.5 × 4.00 gives 10.00.
        /// </summary>
        public decimal TotalBruto => Quantidade * Preco;
        public DateTime? DataAbastecimento { get; private set; }
        public string NomeFuncionario { get; private set; }
        public string Observacao { get; private set; }
        public decimal FatorEstoqueUnitario { get; set; }
        public decimal PrecoCusto { get; set; }
        public VendaItemReceitaOptica ReceitaOptica { get; set; }

    }
}
