/*
 * Carries the values for changing a marketplace sale: the sale Guid, a new
 * EVendaMarketPlaceStatus, a NumeroNota and an observation. All four are fixed at construction
 * because every setter is private.
 */
using DRAMEREL.Domain.Core.Commands;
using DRAMEREL.Domain.Pedido.Enums;
using System;

namespace DRAMEREL.Domain.Pedido.Commands.VendaCommands
{
    public class AlterarVendaMarketplaceCommand : Command
    {
        public AlterarVendaMarketplaceCommand(Guid vendaId, EVendaMarketPlaceStatus status, int numeroNota, string observacao)
        {
            VendaId = vendaId;
            Status = status;
            NumeroNota = numeroNota;
            Observacao = observacao;
        }

        public Guid VendaId { get; private set; }
        public EVendaMarketPlaceStatus Status { get; private set; }
        /// <summary>
        /// Status and NumeroNota have the same types as the two VendaMarketPlace fields that have
        /// change methods.
        /// </summary>
        public int NumeroNota { get; private set; }
        public string Observacao { get; private set; }
    }
}
