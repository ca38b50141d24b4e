/*
 * Carries only the Guid of the sale whose fichas are to be generated, fixed at construction.
 */
using DRAMEREL.Domain.Core.Commands;
using System;

namespace DRAMEREL.Domain.Pedido.Commands.VendaCommands
{
    public class GerarFichasVendaCommand : Command
    {
        public GerarFichasVendaCommand(Guid vendaId)
        {
            VendaId = vendaId;
        }

        public Guid VendaId { get; private set; }
    }
}
