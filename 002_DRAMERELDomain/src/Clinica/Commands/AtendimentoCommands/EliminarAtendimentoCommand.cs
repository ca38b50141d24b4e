/*
 * A Command subclass that carries a single Guid, supplied at construction.
 */
using System;
using DRAMEREL.Domain.Core.Commands;

namespace DRAMEREL.Domain.Clinica.Commands.AtendimentoCommands
{
    public class EliminarAtendimentoCommand : Command
    {
        public EliminarAtendimentoCommand(Guid id)
        {
            Id = id;
        }

        /// <summary>
        /// The setter is private, so only this class can assign Id.
        /// </summary>
        public Guid Id { get; private set; }
    }
}
