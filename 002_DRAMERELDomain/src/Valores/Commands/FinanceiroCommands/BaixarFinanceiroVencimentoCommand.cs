/*
 * Describes one due entry inside a settlement: which FinanceiroValor, person and account group it
 * concerns, with its balance, discount, interest and settled amount, each signed by the operation
 * type.
 */
using DRAMEREL.Domain.Core.Commands;
using System;

namespace DRAMEREL.Domain.Valores.Commands.FinanceiroCommands
{
    public class BaixarFinanceiroVencimentoCommand : Command
    {
        public BaixarFinanceiroVencimentoCommand(Guid financeiroValorId, Guid pessoaId, Guid contaGrupoId, decimal saldo, decimal desconto, decimal juros, decimal valorBaixa, string tipoOperacao)
        {
            FinanceiroValorId = financeiroValorId;
            PessoaId = pessoaId;
            ContaGrupoId = contaGrupoId;
            // When tipoOperacao is exactly "D", every amount is stored negated, so a debit with
            // valorBaixa 80 is held as -80. Any other value, including null or lowercase "d",
            // keeps the amounts as given.
            Saldo = tipoOperacao == "D" ? -saldo : saldo;
            Desconto = tipoOperacao == "D" ? -desconto : desconto;
            Juros = tipoOperacao == "D" ? -juros : juros;
            ValorBaixa = tipoOperacao == "D" ? -valorBaixa : valorBaixa;
            TipoOperacao = tipoOperacao;
        }

        public Guid FinanceiroValorId { get; private set; }
        public Guid PessoaId { get; private set; }
        public Guid ContaGrupoId { get; private set; }
        /// <summary>
        /// Saldo alone stays publicly settable. A value written to it later is not negated,
        /// whatever TipoOperacao says.
        /// </summary>
        public decimal Saldo { get; set; }
        public decimal Desconto { get; private set; }
        public decimal Juros { get; private set; }
        public decimal ValorBaixa { get; private set; }
        public string TipoOperacao { get; private set; }
    }
}
