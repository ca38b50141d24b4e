/*
 * Command object whose sole data is the Guid given at construction, readable but not settable from
 * outside.
 */
using System;
using DRAMEREL.Domain.Core.Commands;

namespace DRAMEREL.Domain.Cadastros.Commands.FuncionarioCommand
{
    public class EliminarFuncionarioCommand : Command
    {
        public EliminarFuncionarioCommand(Guid id)
        {
            Id = id;
        }

        public Guid Id { get; private set; }
    }
}
