using DRAMEREL.Domain.Pedido.Entities;
using System;
using System.Collections.Generic;

namespace DRAMEREL.Domain.Pedido.Commands.Comanda
{
    /// <summary>
    /// One item of a tab operation. For an inclusion the handler creates the tab item and writes
    /// its id back into ComandaItemId.
    /// </summary>
    public class ComandaItemCommand
    {
        public ComandaItemCommand(Guid comandaItemId, Guid produtoId, decimal quantidade, string observacao)
        {
            ComandaItemId = comandaItemId;
            ProdutoId = produtoId;
            Quantidade = quantidade;
            Observacao = observacao;
            Ingredientes = new List<ComandaItemIngrediente>();
        }

        public Guid ComandaItemId { get; set; }
        public Guid ProdutoId { get; private set; }
        public decimal Quantidade { get; private set; }
        public string Observacao { get; private set; }
        /// <summary>
        /// Ingredients copied onto the tab item when the tab is opened; empty unless a caller adds
        /// some.
        /// </summary>
        public List<ComandaItemIngrediente> Ingredientes { get; private set; }
    }
}
