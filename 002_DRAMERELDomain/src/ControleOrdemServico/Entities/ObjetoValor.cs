/*
 * A concrete value recorded for an Objeto, an identification plus a note, linked through ObjetoId
 * and reachable from service orders via OrdemServicoObjetoValor rows. Unlike Objeto it does not
 * derive from Entity, so it declares its own Id.
 */
using System;
using System.Collections.Generic;

namespace DRAMEREL.Domain.ControleOrdemServico.Entities
{
    public class ObjetoValor
    {
        #region Entity
        protected ObjetoValor()
        {

        }
        #endregion

        #region Construtores
        public ObjetoValor(Guid id, Guid objetoId, string identificacao, string observacao, bool ativo)
        {
            Id = id;
            ObjetoId = objetoId;
            Identificacao = identificacao;
            Observacao = observacao;
            Ativo = ativo;
        }
        #endregion

        #region Atributos
        public Guid Id { get; private set; }
        public Guid ObjetoId { get; private set; }
        public string Identificacao { get; private set; }
        public string Observacao { get; private set; }
        public bool Ativo { get; private set; }
        #endregion

        #region Navegadores
        public virtual Objeto Objeto { get; set; }
        public virtual ICollection<OrdemServicoObjetoValor> OrdensServicosObjetosValores { get; set; }

        #endregion

        /// <summary>
        /// Flips Ativo to false only. Being internal, it is callable just from this assembly, and
        /// existing links to service orders are left untouched.
        /// </summary>
        internal void Desativar()
        {
            Ativo = false;
        }
    }
}
