/*
 * Command subclass carrying just one Guid Id, set at construction and read-only to code outside
 * the class.
 */
using System;

using DRAMEREL.Domain.Core.Commands;

namespace DRAMEREL.Domain.Valores.Commands.ContaGrupoCommands
{
    public class EliminarContaGrupoCommand : Command
    {
        public EliminarContaGrupoCommand(Guid id)
        {
            Id = id;
        }

        public Guid Id { get; private set; }
    }
}
