/*
 * Entity linking a sale, through VendaId and the Venda navigation, to its own Guid and a
 * DataPedido date. Everything except the navigation is fixed after construction.
 */
using System;

namespace DRAMEREL.Domain.Pedido.Entities
{
    public class VendaDralenix
    {
        protected VendaDralenix()
        { }

        public VendaDralenix(Guid id, Guid vendaId, DateTime dataPedido)
        {
            Id = id;
            VendaId = vendaId;
            DataPedido = dataPedido;
        }

        public Guid Id { get; private set; }
        public Guid VendaId { get; private set; }
        public DateTime DataPedido { get; private set; }

        public virtual Venda Venda { get; set; }
    }
}
