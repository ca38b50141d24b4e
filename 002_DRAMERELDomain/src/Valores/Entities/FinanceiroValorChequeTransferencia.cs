/*
 * Links a posting to a cheque by their ids, under an id of its own. FinanceiroValorCheque.Baixar
 * creates one each time it is called.
 */
using DRAMEREL.Domain.Global.Entities;
using DRAMEREL.Domain.Model;
using System;

namespace DRAMEREL.Domain.Valores.Entities
{
    public class FinanceiroValorChequeTransferencia : Entity
    {
        /// <summary>
        /// This is the only constructor, and the three ids can be set only through it.
        /// </summary>
        public FinanceiroValorChequeTransferencia(Guid id, Guid lancamentoId, Guid financeiroValorChequeId)
        {
            Id = id;
            LancamentoId = lancamentoId;
            FinanceiroValorChequeId = financeiroValorChequeId;
        }

        public Guid LancamentoId { get; private set; }
        public Guid FinanceiroValorChequeId { get; private set; }

        public virtual Lancamento Lancamento { get; set; }
        public virtual FinanceiroValorCheque FinanceiroValorCheque { get; set; }
    }
}
