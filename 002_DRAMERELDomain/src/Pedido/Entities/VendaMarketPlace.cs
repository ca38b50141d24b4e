/*
 * Marketplace data for a sale, linking a Venda to a MarketPlace with a status, a NumeroNota and
 * fixed taxa and comissao totals. Only the status and NumeroNota can change after construction,
 * each through its own method.
 */
using DRAMEREL.Domain.ControleMarketPlace.Entities;
using DRAMEREL.Domain.Pedido.Enums;
using System;

namespace DRAMEREL.Domain.Pedido.Entities
{
    public class VendaMarketPlace
    {
        protected VendaMarketPlace()
        { }

        public VendaMarketPlace(Guid vendaId, Guid marketPlaceId, EVendaMarketPlaceStatus status, 
                                int numeroNota, decimal totalTaxa, decimal totalComissao)
        {
            VendaId = vendaId;
            MarketPlaceId = marketPlaceId;
            Status = status;
            NumeroNota = numeroNota;
            TotalTaxa = totalTaxa;
            TotalComissao = totalComissao;
        }

        public Guid VendaId { get; private set; }
        public Guid MarketPlaceId { get; private set; }
        public EVendaMarketPlaceStatus Status { get; private set; }
        public int NumeroNota { get; private set; }
        public decimal TotalTaxa { get; private set; }
        public decimal TotalComissao { get; private set; }

        public virtual Venda Venda { get; set; }
        public virtual MarketPlace MarketPlace { get; set; }

        /// <summary>
        /// Replaces the status with no transition check, so any value is accepted, including the
        /// current one.
        /// </summary>
        public void AlterarStatus(EVendaMarketPlaceStatus status)
        {
            Status = status;
        }

        /// <summary>
        /// Overwrites NumeroNota with no check, so zero or negative values are stored as given.
        /// </summary>
        public void AlterarNumeroNota(int numeroNota)
        {
            NumeroNota = numeroNota;
        }
    }
}
