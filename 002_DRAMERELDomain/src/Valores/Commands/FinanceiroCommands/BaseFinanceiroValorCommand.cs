/*
 * Abstract base for a financial value record: subclasses set the identifiers, amount and balance,
 * while callers can only add to the amount or, within the assembly, flip signs.
 */
using DRAMEREL.Domain.Cadastros.Enums;
using System;

namespace DRAMEREL.Domain.Valores.Commands.FinanceiroCommands;

public abstract class BaseFinanceiroValorCommand
{
    public Guid Id { get; protected set; }

    public Guid FinanceiroId { get; protected set; }

    public byte ContaId { get; protected set; }

    public Guid? ContaGrupoId { get; protected set; }

    public string Numero { get; protected set; }

    public decimal Valor { get; protected set; }

    public decimal Saldo { get; protected set; }

    public EEspecieConta ContaEspecie { get; protected set; }

    public void SomarValor(decimal valor)
        => Valor += valor;

    /// <summary>
    /// Flips both together, e.g. Valor 50 and Saldo 20 become -50 and -20.
    /// </summary>
    internal void InverteSinal()
    {
        Valor = -Valor;
        Saldo = -Saldo;
    }
}
