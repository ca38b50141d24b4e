/*
 * One entry in a service order's history, linking the order to the status it entered, a Lancamento
 * record, a completion forecast and a note. It has no parameterless constructor and does not
 * derive from Entity, so every value is supplied up front and Id is declared here.
 */
using DRAMEREL.Domain.Global.Entities;
using System;

namespace DRAMEREL.Domain.ControleOrdemServico.Entities
{
    public class OrdemServicoEvento
    {
        public OrdemServicoEvento(Guid id, Guid ordemServicoId, Guid ordemServicoStatusId, Guid lancamentoId, DateTime previsaoConclusao, string observacao)
        {
            Id = id;
            OrdemServicoId = ordemServicoId;
            OrdemServicoStatusId = ordemServicoStatusId;
            LancamentoId = lancamentoId;
            PrevisaoConclusao = previsaoConclusao;
            Observacao = observacao;
        }

        #region Atributos
        public Guid Id { get; private set; }
        public Guid OrdemServicoId { get; private set; }
        public Guid OrdemServicoStatusId { get; private set; }
        public Guid LancamentoId { get; private set; }
        public DateTime PrevisaoConclusao { get; private set; }
        public string Observacao { get; private set; }
        #endregion

        #region Navegadores
        public virtual OrdemServico OrdemServico { get; set; }
        public virtual OrdemServicoStatus OrdemServicoStatus { get; set; }
        public virtual Lancamento Lancamento { get; set; }
        /// <summary>
        /// A second navigation to OrdemServico, separate from the one above that matches
        /// OrdemServicoId. OrdemServico.UltimoEvento points back at this type.
        /// </summary>
        public virtual OrdemServico OrdemServicoUltimoEvento { get; set; }
        #endregion
    }
}
