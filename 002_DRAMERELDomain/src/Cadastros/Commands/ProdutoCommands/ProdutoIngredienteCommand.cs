/*
 * Pairs an ingredient product id with its quantity. The id is fixed at construction, while
 * Quantidade has a public setter and can be changed later.
 */
using System;

namespace DRAMEREL.Domain.Cadastros.Commands.ProdutoCommands
{
    public class ProdutoIngredienteCommand
    {
        public ProdutoIngredienteCommand(Guid produtoIngredienteId, decimal quantidade)
        {
            ProdutoIngredienteId = produtoIngredienteId;
            Quantidade = quantidade;
        }

        public Guid ProdutoIngredienteId { get; private set; }

        public decimal Quantidade { get; set; }
    }
}
