/*
 * Carries only a sale Guid, fixed at construction; the command type itself is what marks the kind
 * of request.
 */
using DRAMEREL.Domain.Core.Commands;
using System;

namespace DRAMEREL.Domain.Pedido.Commands.VendaCommands
{
    public class EstornarEfetivacaoVendaCommand : Command
    {
        public EstornarEfetivacaoVendaCommand(Guid vendaId)
        {
            VendaId = vendaId;
        }

        public Guid VendaId { get; private set; }
    }
}
