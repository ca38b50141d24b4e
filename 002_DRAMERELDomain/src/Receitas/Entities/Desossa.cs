/*
 * Records a Desossa entry that ties a Lancamento to a DesossaPeca, with the piece weight and two
 * stock movements, one for the piece and one for the cuts. The entry id, piece id and weight are
 * fixed at construction.
 */
using DRAMEREL.Domain.Global.Entities;
using DRAMEREL.Domain.Movimentacao.Entities;
using System;

namespace DRAMEREL.Domain.Receitas.Entities
{
    public class Desossa
    {
        public Desossa(Guid lancamentoId, Guid desossaPecaId, decimal pesoPeca, Guid movimentacaoPecaId, Guid movimentacaoCorteId)
        {
            LancamentoId = lancamentoId;
            DesossaPecaId = desossaPecaId;
            PesoPeca = pesoPeca;
            MovimentacaoPecaId = movimentacaoPecaId;
            MovimentacaoCorteId = movimentacaoCorteId;
        }

        public Guid LancamentoId { get; private set; }
        public Guid DesossaPecaId { get; private set; }
        public decimal PesoPeca { get; private set; }
        /// <summary>
        /// Unlike the ids above, these two movement ids have public setters and can change after
        /// construction.
        /// </summary>
        public Guid MovimentacaoPecaId { get; set; }
        public Guid MovimentacaoCorteId { get; set; }

        public virtual Lancamento Lancamento { get; set; }
        public virtual DesossaPeca Peca { get; set; }
        public virtual MovimentacaoEstoque MovimentacaoPeca { get; set; }
        public virtual MovimentacaoEstoque MovimentacaoCorte { get; set; }
    }
}
