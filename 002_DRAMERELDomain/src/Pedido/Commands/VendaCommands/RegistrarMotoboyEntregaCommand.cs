/*
 * Pairs a sale id with a motoboy id in a command, naming the delivery person to record for that
 * sale.
 */
using DRAMEREL.Domain.Core.Commands;
using System;

namespace DRAMEREL.Domain.Pedido.Commands.VendaCommands
{
    public class RegistrarMotoboyEntregaCommand : Command
    {
        public RegistrarMotoboyEntregaCommand(Guid vendaId, Guid motoboyId)
        {
            VendaId = vendaId;
            MotoboyId = motoboyId;
        }
        public Guid VendaId { get; private set; }
        public Guid MotoboyId { get; private set; }
    }
}
