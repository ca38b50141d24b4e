/*
 * Command message carrying one Guid, set in the constructor; outside code can read Id but not
 * reassign it.
 */
using System;
using DRAMEREL.Domain.Core.Commands;

namespace DRAMEREL.Domain.Agenda.Commands.CompromissoCommands
{
    public class EliminarCompromissoCommand : Command
    {
        public EliminarCompromissoCommand(Guid id)
        {
            Id = id;
        }

        public Guid Id { get; private set; }
    }
}
