/*
 * Abstract base for cash-register opening commands, holding the register, date, shift, employee,
 * opening balance and fuel flag, which only subclasses can set.
 */
using DRAMEREL.Domain.Core.Commands;
using System;

namespace DRAMEREL.Domain.CaixaDiario.Commands;
public abstract class BaseCaixaAberturaCommand : Command
{
    protected BaseCaixaAberturaCommand()
    {
    }

    public Guid Id { get; protected set; }
    public Guid CaixaId { get; protected set; }
    public DateTime DataAbertura { get; protected set; }
    public int Turno { get; protected set; }
    public Guid FuncionarioId { get; protected set; }
    public decimal SaldoAbertura { get; protected set; }
    public bool Combustivel { get; protected set; }
}
