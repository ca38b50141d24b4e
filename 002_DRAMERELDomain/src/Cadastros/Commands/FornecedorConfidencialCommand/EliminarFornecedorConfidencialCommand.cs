/*
 * Command object holding one Guid, set once by the constructor and readable but not writable from
 * other code.
 */
using System;
using DRAMEREL.Domain.Core.Commands;

namespace DRAMEREL.Domain.Cadastros.Commands.FornecedorConfidencialCommand
{
    public class EliminarFornecedorConfidencialCommand : Command
    {
        public EliminarFornecedorConfidencialCommand(Guid id)
        {
            Id = id;
        }

        public Guid Id { get; private set; }
    }
}
