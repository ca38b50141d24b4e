/*
 * Immutable merge request naming the client to keep and the client to remove. The handler rejects
 * it when the two ids are equal or when the id to remove is Guid.Empty.
 */
using System;
using DRAMEREL.Domain.Core.Commands;

namespace DRAMEREL.Domain.Cadastros.Commands.ClienteCommands
{
    public class UnificarClienteCommand : Command
    {
        public UnificarClienteCommand(Guid corretoClienteId, Guid eliminarClienteId)
        {
            CorretoClienteId = corretoClienteId;
            EliminarClienteId = eliminarClienteId;
        }

        public Guid CorretoClienteId { get; private set; }
        public Guid EliminarClienteId { get; private set; }
    }
}
