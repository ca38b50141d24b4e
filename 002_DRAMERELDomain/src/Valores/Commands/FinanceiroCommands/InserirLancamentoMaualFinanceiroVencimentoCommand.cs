/*
 * One due entry for a manual financial posting: due date, number and amount, all fixed at
 * construction; it does not derive from Command.
 */
using System;

namespace DRAMEREL.Domain.Valores.Commands.FinanceiroCommands
{
    public class InserirLancamentoMaualFinanceiroVencimentoCommand
    {
        public InserirLancamentoMaualFinanceiroVencimentoCommand(DateTime dataVencimento, string numero, decimal valor)
        {
            DataVencimento = dataVencimento;
            Numero = numero;
            Valor = valor;
        }

        public DateTime DataVencimento { get; private set; }
        public string Numero { get; private set; }
        public decimal Valor { get; private set; }
    }
}
