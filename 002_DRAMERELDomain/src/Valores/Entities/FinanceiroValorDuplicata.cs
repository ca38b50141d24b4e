/*
 * Stores the duplicata number for one FinanceiroValor. Both values are set once by the constructor
 * and never change, since the class has no methods.
 */
using System;

namespace DRAMEREL.Domain.Valores.Entities
{
    public class FinanceiroValorDuplicata
    {
        protected FinanceiroValorDuplicata()
        {

        }

        public FinanceiroValorDuplicata(Guid financeiroValorId, int numeroDuplicata)
        {
            FinanceiroValorId = financeiroValorId;
            NumeroDuplicata = numeroDuplicata;
        }

        public Guid FinanceiroValorId { get; private set; }
        public int NumeroDuplicata { get; private set; }

        public virtual FinanceiroValor FinanceiroValor { get; set; }
    }

}
