/*
 * Command on the shared Command base carrying only the LancamentoId it targets, set once at
 * construction.
 */
using DRAMEREL.Domain.Core.Commands;
using System;

namespace DRAMEREL.Domain.Valores.Commands.FinanceiroCommands;

public class EliminarFinanceiroCommand : Command
{
    public EliminarFinanceiroCommand(Guid lancamentoId)
    {
        LancamentoId = lancamentoId;
    }

    public Guid LancamentoId { get; private set; }
}
