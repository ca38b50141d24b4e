/*
 * Keeps an operation date and a running amount for one FinanceiroValor. Only the internal
 * AlterarHistorico changes them after construction.
 */
using DRAMEREL.Domain.Global.Entities;
using System;

namespace DRAMEREL.Domain.Valores.Entities
{
    public class FinanceiroValorHistorico
    {
        protected FinanceiroValorHistorico()
        {

        }

        public FinanceiroValorHistorico(Guid financeiroValorId, DateTime dataOperacao, decimal valor)
        {
            FinanceiroValorId = financeiroValorId;
            DataOperacao = dataOperacao;
            Valor = valor;
        }

        public Guid FinanceiroValorId { get; private set; }
        public DateTime DataOperacao { get; private set; }
        public decimal Valor { get; private set; }

        public virtual FinanceiroValor FinanceiroValor { get; set; }

        /// <summary>
        /// Replaces the date but adds to the amount, so a history of 100 given -30 ends at 70 with
        /// the new date. FinanceiroValor.RemoverFluxo calls this with the removed flow's signed
        /// value.
        /// </summary>
        internal void AlterarHistorico(DateTime dataLancamento, decimal valorRecebido)
        {
            DataOperacao = dataLancamento;
            Valor += valorRecebido;
        }
    }

}
