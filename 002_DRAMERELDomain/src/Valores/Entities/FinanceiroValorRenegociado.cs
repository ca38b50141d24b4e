/*
 * Ties a FinanceiroValor to a FinanceiroRenegociacao by their ids and records a corrected balance
 * for it. All values are fixed at construction.
 */
using System;

namespace DRAMEREL.Domain.Valores.Entities
{
    public class FinanceiroValorRenegociado
    {
        protected FinanceiroValorRenegociado()
        {

        }

        public FinanceiroValorRenegociado(Guid financeiroRenegociacaoId, Guid financeiroValorId, decimal saldoCorrigido)
        {
            FinanceiroRenegociacaoId = financeiroRenegociacaoId;
            FinanceiroValorId = financeiroValorId;
            SaldoCorrigido = saldoCorrigido;
        }

        #region [ REFERENCES ]
        public Guid FinanceiroRenegociacaoId { get; private set; }
        public Guid FinanceiroValorId { get; private set; }
        #endregion [ REFERENCES]

        /// <summary>
        /// SaldoCorrigido is kept apart from FinanceiroValor.Saldo, and nothing in this class
        /// changes either of them after construction.
        /// </summary>
        public decimal SaldoCorrigido { get; private set; }

        #region [ NAVIGATION ]
        public virtual FinanceiroRenegociacao FinanceiroRenegociacao { get; set; } 
        public virtual FinanceiroValor FinanceiroValor { get; set; }

        #endregion [ NAVIGATION ]

    }

}
