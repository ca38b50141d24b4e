/*
 * Keeps one interest date for a FinanceiroValor. FinanceiroValor sets it to today when applying
 * interest, and moves it on due-date changes or when a receipt flow is removed.
 */
using System;

namespace DRAMEREL.Domain.Valores.Entities
{
    public class FinanceiroValorJuro
    {
        protected FinanceiroValorJuro()
        {

        }

        public FinanceiroValorJuro(Guid financeiroValorId, DateTime dataJuro)
        {
            FinanceiroValorId = financeiroValorId;
            DataJuro = dataJuro;
        }

        public Guid FinanceiroValorId { get; private set; }
        public DateTime DataJuro { get; private set; }

        public virtual FinanceiroValor FinanceiroValor { get; set; }

        internal void AlterarDataJuro(DateTime dataJuro)
        {
            DataJuro = dataJuro;
        }
    }

}
