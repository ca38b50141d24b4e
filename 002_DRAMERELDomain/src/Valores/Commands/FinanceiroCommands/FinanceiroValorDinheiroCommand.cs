/*
 * Describes a cash payment value: its kind is Caixa and the balance is always 0 whatever the
 * amount. A cash value of 80 therefore carries Saldo 0, unlike the bank and term values, whose
 * balance starts at the amount.
 */
using DRAMEREL.Domain.Cadastros.Enums;
using System;

namespace DRAMEREL.Domain.Valores.Commands.FinanceiroCommands
{
    public class FinanceiroValorDinheiroCommand : BaseFinanceiroValorCommand
    {
        public FinanceiroValorDinheiroCommand(Guid id, Guid financeiroId, byte contaId, Guid contaGrupoId, DateTime dataVencimento, string numero, decimal valor)
        {
            Id = id;
            FinanceiroId = financeiroId;
            ContaId = contaId;
            ContaGrupoId = contaGrupoId;
            DataVencimento = dataVencimento;
            Numero = numero;
            Valor = valor;
            Saldo = 0;
            ContaEspecie = EEspecieConta.Caixa;
        }

        public DateTime DataVencimento { get; private set; }
    }
}
