using DRAMEREL.Domain.Core.Commands;
using System;

namespace DRAMEREL.Domain.Pedido.Commands.VendaCommands
{
    /// <summary>
    /// Moves a sale, with its financial record and fiscal coupon, to another customer.
    /// </summary>
    public class VendaTrocarClienteCommand : Command
    {
        public VendaTrocarClienteCommand(Guid vendaId, Guid clienteId)
        {
            VendaId = vendaId;
            ClienteId = clienteId;
        }

        public Guid VendaId { get; private set; }
        public Guid ClienteId { get; private set; }
    }
}
