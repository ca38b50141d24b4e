/*
 * Carries an update to a recipe, reusing all fields and the constructor of InserirReceitaCommand
 * unchanged.
 */
using System;

namespace DRAMEREL.Domain.Receitas.Commands.ReceitaCommands
{
    public class AtualizarReceitaCommand : InserirReceitaCommand
    {
        public AtualizarReceitaCommand(Guid id, string nomeReceita, Guid produtoId, decimal quantidadeUnidade) 
            : base(id, nomeReceita, produtoId, quantidadeUnidade)
        {
        }
    }
}
