/*
 * Immutable pair, fixed at construction, naming a pending cheque's financial value by its id
 * together with its amount.
 */
using System;

namespace DRAMEREL.Domain.Valores.Commands.FinanceiroCommands;

public class ChequePendenteCommand
{
    public ChequePendenteCommand(Guid financeiroValorChequeId, decimal valor)
    {
        FinanceiroValorChequeId = financeiroValorChequeId;
        Valor = valor;
    }

    public Guid FinanceiroValorChequeId { get; private set; }

    public decimal Valor { get; private set; }
}
