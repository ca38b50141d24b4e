/*
 * Adds no members to InserirSangriaCommand and only forwards its arguments; because it is a
 * subclass, a check for the base type also matches it.
 */
using System;

namespace DRAMEREL.Domain.Valores.Commands.FinanceiroCommands
{
    public class InserirSuprimentoCommand : InserirSangriaCommand
    {
        public InserirSuprimentoCommand(Guid pessoaId, Guid contaGrupoId, DateTime dataLancamento, string historico, string documento, decimal valor, bool cofre) : base(pessoaId, contaGrupoId, dataLancamento, historico, documento, valor, cofre)
        {
        }
    }
}
