/*
 * Command object carrying only the Guid passed in; outside code can read Id but never reassign it.
 */
using System;
using DRAMEREL.Domain.Core.Commands;

namespace DRAMEREL.Domain.Cadastros.Commands.MedicoCommand
{
    public class EliminarMedicoCommand : Command
    {
        public EliminarMedicoCommand(Guid id)
        {
            Id = id;
        }

        public Guid Id { get; private set; }
    }
}
