/*
 * Command carrying only a Guid Id, set by the constructor and private to change afterwards.
 */
using System;
using DRAMEREL.Domain.Core.Commands;

namespace DRAMEREL.Domain.Receitas.Commands.DesossaCommands
{
    public class EliminarDesossaPecaCommand : Command
    {
        public EliminarDesossaPecaCommand(Guid id) => Id = id;
        public Guid Id { get; private set; }
    }
}
