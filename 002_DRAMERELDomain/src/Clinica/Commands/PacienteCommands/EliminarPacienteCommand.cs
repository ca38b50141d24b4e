/*
 * A Command subclass whose only data is the Guid passed to its constructor.
 */
using System;
using DRAMEREL.Domain.Core.Commands;

namespace DRAMEREL.Domain.Clinica.Commands.PacienteCommands
{
    public class EliminarPacienteCommand : Command
    {
        public EliminarPacienteCommand(Guid id)
        {
            Id = id;
        }

        public Guid Id { get; private set; }
    }
}
