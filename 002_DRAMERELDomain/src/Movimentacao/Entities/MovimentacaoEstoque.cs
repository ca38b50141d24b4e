/*
 * Entity for one stock movement. It is tied to a financial entry (Lancamento), a movement group
 * and a fiscal operation, and it owns its product lines. The public constructor starts Produtos as
 * an empty list. The other relations are only navigation properties that are left unset here.
 */
using DRAMEREL.Domain.ControleFiscal.Enums;
using DRAMEREL.Domain.Global.Entities;
using DRAMEREL.Domain.Model;
using DRAMEREL.Domain.Receitas.Entities;
using System;
using System.Collections.Generic;

namespace DRAMEREL.Domain.Movimentacao.Entities
{
    public class MovimentacaoEstoque : Entity
    {
        /// <summary>
        /// Leaves Produtos and every other property unset, unlike the public constructor.
        /// </summary>
        protected MovimentacaoEstoque()
        {

        }
        public MovimentacaoEstoque(Guid id, Guid lancamentoId, Guid movimentacaoGrupoId, EFiscalTipoOperacao operacao, string observacao)
        {
            Id = id;
            LancamentoId = lancamentoId;
            MovimentacaoGrupoId = movimentacaoGrupoId;
            Operacao = operacao;
            Observacao = observacao;
            Produtos = new List<MovimentacaoProduto>();
        }
        public Guid LancamentoId { get; private set; }
        public Guid MovimentacaoGrupoId { get; private set; }
        public EFiscalTipoOperacao Operacao { get; private set; }
        public string Observacao { get; private set; }


        #region Relacionamento

        public virtual MovimentacaoEstoqueGrupo MovimentacaoGrupo { get; set; }
        public virtual Lancamento Lancamento { get; set; }
        public virtual ICollection<MovimentacaoProduto> Produtos { get; set; }
        /// <summary>
        /// The two Producao references and the two Desossa collections point at the same entity
        /// types in different roles, told apart only by their property names.
        /// </summary>
        public virtual Producao ProducaoReceita { get; set; }
        public virtual Producao ProducaoReceitaIngredientes { get; set; }
        public virtual ICollection<Desossa> DesossaPecas { get; set; }
        public virtual ICollection<Desossa> DesossaCortes { get; set; }
        #endregion
    }
}
