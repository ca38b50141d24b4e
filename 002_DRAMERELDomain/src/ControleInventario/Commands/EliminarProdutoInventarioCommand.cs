/*
 * Identifies one product line to remove from an inventory by the pair of inventory and product
 * ids. No other data travels with the request.
 */
using DRAMEREL.Domain.Core.Commands;
using System;

namespace DRAMEREL.Domain.ControleInventario.Commands
{
    public class EliminarProdutoInventarioCommand : Command
    {
        public EliminarProdutoInventarioCommand(Guid inventarioId, Guid produtoId)
        {
            InventarioId = inventarioId;
            ProdutoId = produtoId;
        }

        public Guid InventarioId { get; private set; }
        public Guid ProdutoId { get; private set; }
    }
}
