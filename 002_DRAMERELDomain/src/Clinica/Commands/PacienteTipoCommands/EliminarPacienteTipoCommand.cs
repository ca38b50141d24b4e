/*
 * A Command subclass holding one Guid, given to the constructor and read through Id.
 */
using System;
using DRAMEREL.Domain.Core.Commands;

namespace DRAMEREL.Domain.Clinica.Commands.PacienteTipoCommands
{
    public class EliminarPacienteTipoCommand : Command
    {
        public EliminarPacienteTipoCommand (Guid id)
        {
            Id = id;
        }

        public Guid Id { get; private set; }
    }
}
