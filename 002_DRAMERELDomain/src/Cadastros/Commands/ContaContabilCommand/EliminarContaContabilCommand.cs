/*
 * Command message with a single Guid identifier as its payload, fixed when constructed.
 */
using DRAMEREL.Domain.Core.Commands;
using System;

namespace DRAMEREL.Domain.Cadastros.Commands.ContaContabilCommand
{
    public class EliminarContaContabilCommand : Command
    {

        public EliminarContaContabilCommand(Guid id)
        {
            Id = id;
        }

        /// <summary>
        /// Only the constructor writes it, because the setter is private.
        /// </summary>
        public Guid Id { get; private set; }
    }

}
