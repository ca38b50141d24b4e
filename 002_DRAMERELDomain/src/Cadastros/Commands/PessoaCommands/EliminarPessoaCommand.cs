/*
 * Holds one Guid in a Command; the private setter means only this class can assign it.
 */
using DRAMEREL.Domain.Core.Commands;
using System;

namespace DRAMEREL.Domain.Cadastros.Commands.PessoaCommands
{
    public class EliminarPessoaCommand : Command
    {
        public EliminarPessoaCommand(Guid id)
        {
            Id = id;
        }

        public Guid Id { get; private set; }
    }
}
