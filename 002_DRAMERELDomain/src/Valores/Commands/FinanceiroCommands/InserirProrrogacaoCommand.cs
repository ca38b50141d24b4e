/*
 * Request to move the due date of one financial value, identified by its id, to a new date.
 */
using DRAMEREL.Domain.Core.Commands;
using System;

namespace DRAMEREL.Domain.Valores.Commands.FinanceiroCommands
{
    public class InserirProrrogacaoCommand : Command
    {
        public InserirProrrogacaoCommand(Guid financeiroValorId, DateTime dataVencimento)
        {
            FinanceiroValorId = financeiroValorId;
            DataVencimento = dataVencimento;
        }

        public Guid FinanceiroValorId { get; private set; }
        public DateTime DataVencimento { get; private set; }
    }
}
