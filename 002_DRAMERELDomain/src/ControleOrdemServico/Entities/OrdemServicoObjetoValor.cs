/*
 * Join entity between a service order and an object value, carrying a note for each link. It
 * derives from Entity, so Id comes from the base, while both foreign keys are set once in the
 * constructor. Because ObjetoValor holds a collection of these rows, one value can be linked to
 * many orders.
 */
using DRAMEREL.Domain.Model;
using System;

namespace DRAMEREL.Domain.ControleOrdemServico.Entities
{
    public class OrdemServicoObjetoValor : Entity
    {
        #region Entity
        protected OrdemServicoObjetoValor()
        {

        }
        #endregion

        #region Construtores
        public OrdemServicoObjetoValor(Guid id, Guid ordemServicoId, Guid objetoValorId, string observacao)
        {
            Id = id;
            OrdemServicoId = ordemServicoId;
            ObjetoValorId = objetoValorId;
            Observacao = observacao;
        }
        #endregion

        #region Atributos
        public Guid OrdemServicoId { get; private set; }
        public Guid ObjetoValorId { get; private set; }
        public string Observacao { get; private set; }
        #endregion

        #region Navegadores
        public virtual OrdemServico OrdemServico { get; set; }
        public virtual ObjetoValor ObjetoValor { get; set; }
        #endregion
    }
}
