/*
 * Groups one settlement made against an open cash session: the due entries being settled and the
 * payments covering them, with cheque payments kept in their own list. The totals are computed on
 * each read from the current lists.
 */
using DRAMEREL.Domain.Core.Commands;
using DRAMEREL.Domain.Valores.Commands.ChequeCommands;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DRAMEREL.Domain.Valores.Commands.FinanceiroCommands
{
    public class BaixarFinanceiroCommand : Command
    {
        public BaixarFinanceiroCommand(Guid caixaAberturaId, string observacao)
        {
            CaixaAberturaId = caixaAberturaId;
            Observacao = observacao;
            Vencimentos = [];
            Pagamentos = [];
        }

        /// <summary>
        /// Sums ValorBaixa of the due entries, which already carry the sign applied in
        /// BaixarFinanceiroVencimentoCommand. For example, entries of 100 and -30 give 70.
        /// </summary>
        public decimal TotalBaixa => Vencimentos.Sum(x => x.ValorBaixa);
        /// <summary>
        /// Cheque payments count toward the total alongside Pagamentos. Both lists start empty, so
        /// the total is zero until entries are added.
        /// </summary>
        public decimal TotalPagamentos => Pagamentos.Sum(x => x.Valor) + PagamentoCheques.Sum(x => x.Valor);
        public Guid CaixaAberturaId { get; internal set; }
        public List<BaixarFinanceiroVencimentoCommand> Vencimentos { get; set; }
        public List<BaseFinanceiroValorCommand> Pagamentos { get; private set; }
        public string Observacao { get; private set; }
        public void AdicionarFinanceiroValor(List<BaseFinanceiroValorCommand> pagamentos)
        {
            // Replaces the whole list rather than appending. A null argument would make
            // TotalPagamentos throw on its next read.
            Pagamentos = pagamentos;
        }
        public List<BaixaChequeCommand> PagamentoCheques { get; set; } = [];
    }
}
