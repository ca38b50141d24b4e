/*
 * Bundles a list of sale Guids handled as one command; the list reference is stored as passed, so
 * later changes to that list show here.
 */
using DRAMEREL.Domain.Core.Commands;
using System;
using System.Collections.Generic;

namespace DRAMEREL.Domain.Pedido.Commands.VendaCommands
{
    public class ArquivarCuponsCommand : Command
    {
        public ArquivarCuponsCommand(List<Guid> vendasId)
        {
            VendasId = vendasId;
        }

        public List<Guid> VendasId { get; private set; }
    }
}
