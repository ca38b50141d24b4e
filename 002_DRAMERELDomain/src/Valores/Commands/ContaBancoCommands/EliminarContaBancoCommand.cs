/*
 * Command subclass whose only data is the Guid Id passed to the constructor; the private setter
 * blocks outside changes.
 */
using System;

using DRAMEREL.Domain.Core.Commands;

namespace DRAMEREL.Domain.Valores.Commands.ContaBancoCommands
{
    public class EliminarContaBancoCommand : Command
    {
        public EliminarContaBancoCommand(Guid id)
        {
            Id = id;
        }

        public Guid Id { get; private set; }
    }
}
