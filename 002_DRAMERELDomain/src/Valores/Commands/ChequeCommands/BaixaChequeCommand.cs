/*
 * Holds the id of a financial cheque value and an amount, both fixed at construction; unlike most
 * commands here it does not derive from Command.
 */
using System;

namespace DRAMEREL.Domain.Valores.Commands.ChequeCommands
{
    public class BaixaChequeCommand
    {
        public BaixaChequeCommand(Guid financeiroValorChequeId, decimal valor)
        {
            FinanceiroValorChequeId = financeiroValorChequeId;
            Valor = valor;
        }

        public Guid FinanceiroValorChequeId { get; private set; }
        public decimal Valor { get; private set; }
    }
}
