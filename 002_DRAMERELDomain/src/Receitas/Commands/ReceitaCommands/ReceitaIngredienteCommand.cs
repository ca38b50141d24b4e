/*
 * Ingredient line of a recipe command: product, quantity and type. Its Id must match a stored
 * ingredient for AtualizarReceita to update it rather than insert it. The protected constructor
 * lets derived types start without values.
 */
using DRAMEREL.Domain.Core.Commands;
using DRAMEREL.Domain.Receitas.Enums;
using System;

namespace DRAMEREL.Domain.Receitas.Commands.ReceitaCommands
{
    public class ReceitaIngredienteCommand
    {
        protected ReceitaIngredienteCommand()
        {

        }

        public ReceitaIngredienteCommand(Guid id, Guid produtoId, decimal quantidade, ETipoIngrediente tipoIngrediente)
        {
            Id = id;
            ProdutoId = produtoId;
            Quantidade = quantidade;
            TipoIngrediente = tipoIngrediente;
        }

        public Guid Id { get; private set; }
        public Guid ProdutoId { get; private set; }

        public decimal Quantidade { get; private set; }

        public ETipoIngrediente TipoIngrediente { get; private set; }
    }
}
