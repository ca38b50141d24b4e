using DRAMEREL.Domain.Core.Commands;
using System;
using System.Collections.Generic;

namespace DRAMEREL.Domain.Valores.Commands.ChequeCommands
{
    /// <summary>
    /// Marks the cheques with these ids (FinanceiroValorId of each cheque) as returned, in one
    /// commit.
    /// </summary>
    public class DevolverChequeCommand : Command
    {
        public DevolverChequeCommand(List<Guid> financeiroValorChequeIds)
        {
            FinanceiroValorChequeIds = financeiroValorChequeIds;
        }

        public List<Guid> FinanceiroValorChequeIds { get; private set; }
    }
}
