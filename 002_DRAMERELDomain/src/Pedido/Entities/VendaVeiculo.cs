/*
 * Vehicle details for a sale: driver, vehicle, inventory text, plate and a km reading, linked by
 * VendaId and fixed after construction.
 */
using System;

namespace DRAMEREL.Domain.Pedido.Entities
{
    public class VendaVeiculo
    {
        protected VendaVeiculo()
        {
        }

        public VendaVeiculo(Guid vendaId, string motorista, string veiculo, string inventario, string placa, long km)
        {
            VendaId = vendaId;
            Motorista = motorista;
            Veiculo = veiculo;
            Placa = placa;
            Inventario = inventario;
            Km = km;
        }

        public Guid VendaId { get; private set; }
        public string Motorista { get; private set; }
        public string Veiculo { get; private set; }
        public string Inventario { get; private set; }
        public string Placa { get; private set; }
        /// <summary>
        /// Km is a long, so readings beyond the int range fit; nothing here rejects negative
        /// values.
        /// </summary>
        public long Km { get; private set; }

        /// <summary>
        /// Unlike the other navigations in these entities, Venda here is not virtual.
        /// </summary>
        public Venda Venda { get; set; }
    }
}
