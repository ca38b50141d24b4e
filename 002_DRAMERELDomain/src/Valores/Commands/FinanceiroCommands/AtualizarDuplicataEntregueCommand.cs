/*
 * A request to set the DuplicataEntregue flag on the FinanceiroValor with the given id. Both
 * values are fixed at construction, and it derives from the shared Command base.
 */
using DRAMEREL.Domain.Core.Commands;
using System;

namespace DRAMEREL.Domain.Valores.Commands.FinanceiroCommands
{
    public class AtualizarDuplicataEntregueCommand : Command
    {
        public AtualizarDuplicataEntregueCommand(Guid financeiroValorId, bool duplicataEntregue)
        {
            FinanceiroValorId = financeiroValorId;
            DuplicataEntregue = duplicataEntregue;
        }

        public Guid FinanceiroValorId { get; private set; }
        public bool DuplicataEntregue { get; private set; }
    }
}
