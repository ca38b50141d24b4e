/*
 * Describes a cheque payment value with bank, issuer and document; its kind is Caixa and the
 * balance is passed in separately. The protected setter on DataVencimento lets a derived type
 * change it.
 */
using Include.Core.Helper;
using DRAMEREL.Domain.Cadastros.Enums;
using System;

namespace DRAMEREL.Domain.Valores.Commands.FinanceiroCommands
{
    public class FinanceiroValorChequeCommand : BaseFinanceiroValorCommand
    {
        public FinanceiroValorChequeCommand(Guid id, Guid financeiroId, byte contaId, Guid contaGrupoId, DateTime dataVencimento, string numero, decimal valor, decimal saldo, string banco, string emitente, string cpf)
        {
            Id = id;
            FinanceiroId = financeiroId;
            ContaId = contaId;
            ContaGrupoId = contaGrupoId;
            DataVencimento = dataVencimento;
            Numero = numero;
            Valor = valor;
            Saldo = saldo;
            ContaEspecie = EEspecieConta.Caixa;
            Banco = banco;
            Emitente = emitente;
            // The document passes through Strings.RetornaNumeros, and if the result is longer than
            // 14 characters only the first 14 are kept; a 16-character result loses its last two.
            cpf = Strings.RetornaNumeros(cpf);
            if (cpf.Length > 14)
                cpf = cpf.Substring(0, 14);
            Cpf = cpf;
        }

        public string Banco { get; private set; }
        public string Emitente { get; private set; }
        public DateTime DataVencimento { get; protected set; }
        public string Cpf { get; private set; }
    }
}
