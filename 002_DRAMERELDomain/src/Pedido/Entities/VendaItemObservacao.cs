/*
 * Holds one free-text observation for a VendaItem. It is identified only by VendaItemId, has no Id
 * of its own, and is immutable after construction apart from the navigation.
 */
using System;

namespace DRAMEREL.Domain.Pedido.Entities
{
    public class VendaItemObservacao
    {
        protected VendaItemObservacao()
        {
        }

        public VendaItemObservacao(Guid vendaItemId, string observacao)
        {
            VendaItemId = vendaItemId;
            Observacao = observacao;
        }

        public virtual VendaItem VendaItem { get; set; }
        public Guid VendaItemId { get; private set; }
        public string Observacao { get; private set; }
    }
}
