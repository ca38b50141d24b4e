/*
 * Command holding only the id of the sale whose delivery address is to be removed, fixed at
 * construction.
 */
using DRAMEREL.Domain.Core.Commands;
using System;

namespace DRAMEREL.Domain.Pedido.Commands.VendaCommands
{
    public class RemoverEnderecoEntregaVendaCommand : Command
    {
        public RemoverEnderecoEntregaVendaCommand(Guid vendaId)
        {
            VendaId = vendaId;
        }

        public Guid VendaId { get; private set; }
    }
}
