/*
 * Adds no members; its constructor hands id and nomeTipo unchanged to the
 * InserirFuncionarioTipoCommand constructor.
 */
using System;

namespace DRAMEREL.Domain.Cadastros.Commands.FuncionarioTipoCommands
{
    public class AtualizarFuncionarioTipoCommand : InserirFuncionarioTipoCommand
    {
        public AtualizarFuncionarioTipoCommand(Guid id, string nomeTipo)
            : base(id, nomeTipo) { }
    }
}
