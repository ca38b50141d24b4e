/*
 * Carries the new quantity, cost price and sale price for one product line of an inventory, which
 * is identified by the inventory and product ids. The command holds no totals, so any Total or
 * TotalVenda must be derived from these values by whatever processes it.
 */
using DRAMEREL.Domain.Core.Commands;
using System;

namespace DRAMEREL.Domain.ControleInventario.Commands
{
    public class AtualizarInventarioProdutoCommand : Command
    {
        public AtualizarInventarioProdutoCommand(Guid inventarioId, Guid produtoId, decimal quantidade, decimal preco, decimal precoVenda)
        {
            InventarioId = inventarioId;
            ProdutoId = produtoId;
            Quantidade = quantidade;
            Preco = preco;
            PrecoVenda = precoVenda;
        }

        public Guid InventarioId { get; private set; }
        public Guid ProdutoId { get; private set; }
        public decimal Quantidade { get; private set; }
        public decimal Preco { get; private set; }
        public decimal PrecoVenda { get; private set; }
    }
}
