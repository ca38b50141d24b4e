/*
 * One signed movement on a FinanceiroValor, tied to a posting and an account group.
 * FinanceiroValor's interest, fine, discount and receipt methods create these. Positive amounts go
 * with raises to the balance and negative amounts with reductions.
 */
using DRAMEREL.Domain.Global.Entities;
using DRAMEREL.Domain.Model;
using static DRAMEREL.Domain.Valores.Entities.ContaGrupo;
using System;

namespace DRAMEREL.Domain.Valores.Entities
{
    public class FinanceiroValorFluxo : Entity
    {
        protected FinanceiroValorFluxo()
        {

        }

        public FinanceiroValorFluxo(Guid id, Guid lancamentoId,
            Guid financeiroValorId, Guid contaGrupoId, decimal valor)
        {
            Id = id;
            LancamentoId = lancamentoId;
            FinanceiroValorId = financeiroValorId;
            ContaGrupoId = contaGrupoId;
            Valor = valor;
        }

        #region [ REFERENCES ]

        public Guid LancamentoId { get; private set; }
        public Guid FinanceiroValorId { get; private set; }
        public Guid ContaGrupoId { get; private set; }
        /// <summary>
        /// Valor keeps its sign. FinanceiroValor.RemoverFluxo subtracts it from Saldo to undo the
        /// movement.
        /// </summary>
        public decimal Valor { get; private set; }

        #endregion [ REFERENCES ]

        public virtual FinanceiroValor FinanceiroValor { get; set; }
        public virtual Lancamento Lancamento { get; set; }
        public virtual ContaGrupo ContaGrupo { get; private set; }
    }
}
