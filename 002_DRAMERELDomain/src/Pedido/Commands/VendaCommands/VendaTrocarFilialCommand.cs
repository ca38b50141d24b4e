using DRAMEREL.Domain.Core.Commands;
using System;

namespace DRAMEREL.Domain.Pedido.Commands.VendaCommands
{
    /// <summary>
    /// Moves a sale, and the stock of its items, to another branch (company).
    /// </summary>
    public class VendaTrocarFilialCommand : Command
    {
        public VendaTrocarFilialCommand(Guid vendaId, byte empresaId)
        {
            VendaId = vendaId;
            EmpresaId = empresaId;
        }

        public Guid VendaId { get; private set; }
        public byte EmpresaId { get; private set; }
    }
}
