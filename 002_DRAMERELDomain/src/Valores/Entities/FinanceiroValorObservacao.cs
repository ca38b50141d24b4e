/*
 * Holds a free-text note for one FinanceiroValor.
 */
using System;

namespace DRAMEREL.Domain.Valores.Entities
{
    public class FinanceiroValorObservacao
    {
        protected FinanceiroValorObservacao()
        {

        }

        public FinanceiroValorObservacao(Guid financeiroValorId, string observacao)
        {
            FinanceiroValorId = financeiroValorId;
            Observacao = observacao;
        }

        public Guid FinanceiroValorId { get; private set; }
        /// <summary>
        /// Unlike the id, Observacao has a public setter, so the note can be edited in place.
        /// </summary>
        public string Observacao { get; set; }

        public virtual FinanceiroValor FinanceiroValor { get; set; }
    }
}
