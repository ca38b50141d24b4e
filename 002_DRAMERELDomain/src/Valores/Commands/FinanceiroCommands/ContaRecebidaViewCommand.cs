/*
 * Mutable per-client summary of received accounts, carrying the settled amount, fine, interest and
 * discount alongside the total received.
 */
using System;

namespace DRAMEREL.Domain.Valores.Commands.FinanceiroCommands;

public class ContaRecebidaViewCommand
{
    public Guid ClienteId { get; set; }

    public string Nome { get; set; }

    public decimal TotalBaixa { get; set; }

    public decimal Multa { get; set; }

    public decimal Juros { get; set; }

    public decimal Desconto { get; set; }

    public decimal TotalRecebido { get; set; }
}
