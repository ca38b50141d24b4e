/*
 * Command holding one Guid, assigned in the constructor and kept behind a private setter.
 */
using System;
using DRAMEREL.Domain.Core.Commands;

namespace DRAMEREL.Domain.Cadastros.Commands.FuncionarioTipoCommands
{
    public class EliminarFuncionarioTipoCommand : Command
    {
        public EliminarFuncionarioTipoCommand(Guid id)
        {
            Id = id;
        }

        public Guid Id { get; private set; }
    }
}
