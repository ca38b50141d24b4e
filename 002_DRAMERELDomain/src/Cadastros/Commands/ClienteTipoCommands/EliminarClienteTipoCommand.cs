/*
 * Command message holding just a Guid identifier, assigned once in the constructor.
 */
using DRAMEREL.Domain.Core.Commands;
using System;

namespace DRAMEREL.Domain.Cadastros.Commands.ClienteTipoCommands
{
    public class EliminarClienteTipoCommand : Command
    {

        public EliminarClienteTipoCommand(Guid id)
        {
            Id = id;
        }

        /// <summary>
        /// The private setter keeps it read-only outside the class.
        /// </summary>
        public Guid Id { get; private set; }
    }
}
