/*
 * A service order tied to a sale through VendaId, tracking its current status and the id of its
 * latest event. AdicionarEvento is the only member that changes Status after construction, and it
 * moves UltimoEventoId at the same time so the two stay in step. DataEntrega alone has a public
 * setter.
 */
using DRAMEREL.Domain.ControleOrdemServico.Enums;
using DRAMEREL.Domain.Model;
using System;
using System.Collections.Generic;

namespace DRAMEREL.Domain.ControleOrdemServico.Entities
{
    public class OrdemServico : Entity
    {
        #region Entity
        protected OrdemServico()
        {

        }
        #endregion

        #region Construtores
        public OrdemServico(Guid id, Guid vendaId, EStatusOrdemServico status, DateTime? dataEntrega)
        {
            Id = id;
            VendaId = vendaId;
            Status = status;
            DataEntrega = dataEntrega;
        }
        #endregion

        #region Atributos
        public Guid VendaId { get; private set; }
        /// <summary>
        /// Null until AdicionarEvento is first called, because the public constructor leaves it
        /// unset.
        /// </summary>
        public Guid? UltimoEventoId { get; private set; }
        public EStatusOrdemServico Status { get; private set; }
        public DateTime? DataEntrega { get; set; }
        #endregion

        #region Métodos
        /// <summary>
        /// Does not add anything to Eventos. It only records the given event id and status, so the
        /// OrdemServicoEvento itself has to be stored elsewhere.
        /// </summary>
        public void AdicionarEvento(Guid ordemServicoEventoId, EStatusOrdemServico status)
        {
            UltimoEventoId = ordemServicoEventoId;
            Status = status;
        }

        #endregion

        #region Navegadores
        public virtual OrdemServicoEvento UltimoEvento { get; set; }
        public virtual ICollection<OrdemServicoEvento> Eventos { get; set; }
        public virtual ICollection<OrdemServicoObjetoValor> ObjetosValores { get; set; }
        #endregion
    }
}
