/*
 * Command carrying the Guid of the Veiculo to eliminate, set by the constructor.
 */
using DRAMEREL.Domain.Core.Commands;
using System;

namespace DRAMEREL.Domain.Cadastros.Commands.VeiculoCommands
{
    public class EliminarVeiculoCommand : Command
    {
        public EliminarVeiculoCommand(Guid id)
        {
            Id = id;
        }

        /// <summary>
        /// The private setter keeps the id fixed from outside after construction.
        /// </summary>
        public Guid Id { get; private set; }
    }
}
