/*
 * One requested product line for a movement. Total is fixed at construction as quantity times
 * price; for example, 2.5 units at 4.00 give 10.00. The handler copies Total into the stored line.
 */
using System;

namespace DRAMEREL.Domain.Movimentacao.Commands.MovimentacaoCommands
{
    public class MovimentacaoProdutoCommand
    {
        public MovimentacaoProdutoCommand(Guid produtoId, decimal quantidade, decimal preco)
        {
            ProdutoId = produtoId;
            Quantidade = quantidade;
            Preco = preco;
            Total = quantidade * preco;
        }

        public Guid ProdutoId { get; private set; }
        public decimal Quantidade { get; private set; }
        public decimal Preco { get; private set; }
        public decimal Total { get; private set; }
    }
}
