/*
 * Wraps one Guid in a Command; only the constructor sets it, so the id stays fixed afterward.
 */
using DRAMEREL.Domain.Core.Commands;
using System;

namespace DRAMEREL.Domain.Cadastros.Commands.MotoboyCommands
{
    public class EliminarMotoboyCommand : Command
    {
        public EliminarMotoboyCommand(Guid id)
        {
            Id = id;
        }

        public Guid Id { get; private set; }
    }
}
