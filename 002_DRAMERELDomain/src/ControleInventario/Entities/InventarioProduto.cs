/*
 * Holds one product line of an inventory, linking an inventory to a product, with the quantity,
 * the cost and sale prices, and the totals for each.
 */
using System;
using DRAMEREL.Domain.Cadastros.Entities;

namespace DRAMEREL.Domain.ControleInventario.Entities
{
    /// <summary>
    /// Unlike Inventario, this class does not derive from Entity and declares no protected
    /// parameterless constructor.
    /// </summary>
    public class InventarioProduto
    {
        /// <summary>
        /// Total and TotalVenda are stored exactly as passed and are not computed from Quantidade
        /// and the prices. A caller recording 3 units at a Preco of 10 must pass a Total of 30
        /// itself.
        /// </summary>
        public InventarioProduto(Guid inventarioId, Guid produtoId, decimal quantidade, decimal preco, decimal total, decimal precoVenda, decimal totalVenda)
        {
            InventarioId = inventarioId;
            ProdutoId = produtoId;
            Quantidade = quantidade;
            Preco = preco;
            Total = total;
            PrecoVenda = precoVenda;
            TotalVenda = totalVenda;
        }

        public Guid InventarioId { get; private set; }
        public Guid ProdutoId { get; private set; }
        public decimal Quantidade { get; private set; }
        public decimal Preco { get; private set; }
        public decimal Total { get; private set; }
        public decimal PrecoVenda { get; private set; }
        public decimal TotalVenda { get; private set; }

        //Navegações Virtuais
        public virtual Inventario Inventario { get; set; }
        public virtual Produto Produto { get; set; }
    }
}
