/*
 * Describes a term value: its kind is ContasReceber and the balance starts equal to the amount.
 * MudarVencimento replaces the due date with the given one, with no check against the posting date
 * or the old due date.
 */
using DRAMEREL.Domain.Cadastros.Enums;
using System;

namespace DRAMEREL.Domain.Valores.Commands.FinanceiroCommands
{
    public class FinanceiroValorPrazoCommand : BaseFinanceiroValorCommand
    {
        public FinanceiroValorPrazoCommand(Guid id, Guid financeiroId, byte contaId, Guid contaGrupoId, DateTime dataVencimento, string numero, decimal valor)
        {
            Id = id;
            FinanceiroId = financeiroId;
            ContaId = contaId;
            ContaGrupoId = contaGrupoId;
            DataVencimento = dataVencimento;
            Numero = numero;
            Valor = valor;
            Saldo = valor;
            ContaEspecie = EEspecieConta.ContasReceber;
        }

        public DateTime DataVencimento { get; private set; }

        public void MudarVencimento(DateTime dataVencimento)
        {
            DataVencimento = dataVencimento;
        }
    }
}
