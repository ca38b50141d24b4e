/*
 * Command that carries a single Guid, assigned only by its constructor.
 */
using System;
using DRAMEREL.Domain.Core.Commands;

namespace DRAMEREL.Domain.Pedido.Commands.PlanoVendaCommands
{
    public class EliminarPlanoVendaCommand : Command
    {
        public EliminarPlanoVendaCommand(Guid id)
        {
            Id = id;
        }
        /// <summary>
        /// The private setter stops other classes from changing the Guid after construction.
        /// </summary>
        public Guid Id {  get; private set; }
    }
}
