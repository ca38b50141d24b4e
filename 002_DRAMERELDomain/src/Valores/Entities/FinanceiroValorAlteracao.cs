/*
 * Records an amount tied to one posting and one FinanceiroValor, linked to both through navigation
 * properties. It has no id property of its own and no behaviour.
 */
using DRAMEREL.Domain.Global.Entities;
using System;

namespace DRAMEREL.Domain.Valores.Entities
{
    public class FinanceiroValorAlteracao
    {
        /// <summary>
        /// The parameterless constructor is protected, so outside code must supply all three
        /// values.
        /// </summary>
        protected FinanceiroValorAlteracao()
        {

        }

        public FinanceiroValorAlteracao(Guid lancamentoId, Guid financeiroValorId, decimal valor)
        {
            LancamentoId = lancamentoId;
            FinanceiroValorId = financeiroValorId;
            Valor = valor;
        }

        public Guid LancamentoId { get; private set; }
        public Guid FinanceiroValorId { get; private set; }
        public decimal Valor { get; private set; }

        public virtual Lancamento Lancamento { get; set; }
        public virtual FinanceiroValor FinanceiroValor { get; set; }

    }
}
