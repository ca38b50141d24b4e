/*
 * Command naming a client to eliminate, built from its Guid Id alone.
 */
using System;

namespace DRAMEREL.Domain.Cadastros.Commands.ClienteCommands
{
    public class EliminarClienteCommand : BaseClienteCommand
    {
        public EliminarClienteCommand(Guid id)
        {
            Id = id;
        }
    }
}
