/*
 * Pairs a sale Guid with a VendaEntregaCommand. Both are fixed at construction, and the delivery
 * object is held by reference, not copied.
 */
using DRAMEREL.Domain.Core.Commands;
using System;

namespace DRAMEREL.Domain.Pedido.Commands.VendaCommands
{
    public class InserirEntregaVendaCommand : Command
    {
        public InserirEntregaVendaCommand(Guid vendaId, VendaEntregaCommand entrega)
        {
            VendaId = vendaId;
            Entrega = entrega;
        }

        public Guid VendaId { get; private set; }
        public VendaEntregaCommand Entrega { get; private set; }
    }
}
