/*
 * Carries only the Guid of one VendaItemFicha, the record whose Baixada flag VendaItemFicha.Baixar
 * sets to true.
 */
using DRAMEREL.Domain.Core.Commands;
using System;

namespace DRAMEREL.Domain.Pedido.Commands.VendaCommands
{
    public class BaixarVendaItemFichaCommand : Command
    {
        public BaixarVendaItemFichaCommand(Guid vendaItemFichaId)
        {
            VendaItemFichaId = vendaItemFichaId;
        }

        public Guid VendaItemFichaId { get; private set; }
    }
}
