/*
 * Same shape as the other commands here: a Command holding a single Guid Id, set once at
 * construction.
 */
using System;
using DRAMEREL.Domain.Core.Commands;

namespace DRAMEREL.Domain.Agenda.Commands.CompromissoRecursoCommands
{
    public class EliminarCompromissoRecursoCommand : Command
    {
        public EliminarCompromissoRecursoCommand(Guid id)
        {
            Id = id;
        }

        public Guid Id { get; private set; }
    }
}
