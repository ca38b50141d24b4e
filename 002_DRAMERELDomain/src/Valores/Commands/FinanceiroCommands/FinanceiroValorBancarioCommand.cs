/*
 * Describes a bank-account payment value: its kind is set to Banco, and it carries the bank
 * account id and a due date. The balance starts equal to the amount, so a new value of 250 carries
 * a Saldo of 250.
 */
using DRAMEREL.Domain.Cadastros.Enums;
using System;

namespace DRAMEREL.Domain.Valores.Commands.FinanceiroCommands
{
    public class FinanceiroValorBancarioCommand : BaseFinanceiroValorCommand
    {
        public FinanceiroValorBancarioCommand(Guid id, Guid financeiroId, byte contaId, Guid bancoContaId, Guid contaGrupoId, DateTime dataVencimento, string numero, decimal valor)
        {
            Id = id;
            FinanceiroId = financeiroId;
            ContaId = contaId;
            BancoContaId = bancoContaId;
            ContaGrupoId = contaGrupoId;
            DataVencimento = dataVencimento;
            Numero = numero;
            Valor = valor;
            Saldo = valor;
            ContaEspecie = EEspecieConta.Banco;
        }

        public Guid BancoContaId { get; private set; }
        public DateTime DataVencimento { get; private set; }
    }
}
