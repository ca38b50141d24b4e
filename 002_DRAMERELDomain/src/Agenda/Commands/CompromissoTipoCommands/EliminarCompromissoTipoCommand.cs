/*
 * Command holding one Guid Id; the private setter keeps it fixed after construction for code
 * outside the class.
 */
using System;
using DRAMEREL.Domain.Core.Commands;

namespace DRAMEREL.Domain.Agenda.Commands.CompromissoTipoCommands
{
    public class EliminarCompromissoTipoCommand : Command
    {
        public EliminarCompromissoTipoCommand(Guid id)
        {
            Id = id;
        }

        public Guid Id { get; private set; }
    }
}
