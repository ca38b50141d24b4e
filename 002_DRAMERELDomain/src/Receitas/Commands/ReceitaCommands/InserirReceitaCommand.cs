/*
 * Carries a new recipe's id, name, resulting product and QuantidadeUnidade, with an ingredient
 * list filled in separately. AtualizarReceitaCommand inherits all of it.
 */
using DRAMEREL.Domain.Core.Commands;
using System;
using System.Collections.Generic;

namespace DRAMEREL.Domain.Receitas.Commands.ReceitaCommands
{
    public class InserirReceitaCommand : Command
    {
        public InserirReceitaCommand(Guid id, string nomeReceita, Guid produtoId, decimal quantidadeUnidade)
        {
            Id = id;
            NomeReceita = nomeReceita;
            ProdutoId = produtoId;
            QuantidadeUnidade = quantidadeUnidade;
        }

        public Guid Id { get; private set; }
        public string NomeReceita { get; private set; }
        public Guid ProdutoId { get; private set; }
        public decimal QuantidadeUnidade { get; private set; }
        /// <summary>
        /// The constructor leaves this null, so callers must assign it after construction.
        /// </summary>
        public List<ReceitaIngredienteCommand> Ingredientes { get; set; }
    }
}
