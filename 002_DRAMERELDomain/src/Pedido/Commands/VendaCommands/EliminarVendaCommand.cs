/*
 * Command object that carries only the Guid of the sale to delete, fixed at construction.
 */
using DRAMEREL.Domain.Core.Commands;
using System;

namespace DRAMEREL.Domain.Pedido.Commands.VendaCommands
{
    public class EliminarVendaCommand : Command
    {
        public EliminarVendaCommand(Guid id)
        {
            Id = id;
        }
        /// <summary>
        /// Private setter leaves the constructor as the only place this class assigns it.
        /// </summary>
        public Guid Id { get; private set; }
    }
}
