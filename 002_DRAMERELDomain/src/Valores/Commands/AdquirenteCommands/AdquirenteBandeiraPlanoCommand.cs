/*
 * Describes one plan under an acquirer's card brand: the card type, the number of instalments, and
 * the commission for that combination. AdquirenteBandeiraId points back to the owning brand
 * record.
 */
using System;
using DRAMEREL.Domain.Core.Commands;
using DRAMEREL.Domain.Valores.Enums;

namespace DRAMEREL.Domain.Valores.Commands.AdquirenteCommands
{
    public class AdquirenteBandeiraPlanoCommand : Command
    {
        public AdquirenteBandeiraPlanoCommand(Guid id, ETipoCartao tipoCartao, Guid adquirenteBandeiraId, byte parcelas, decimal comissao)
        {
            Id = id;
            TipoCartao = tipoCartao;
            AdquirenteBandeiraId = adquirenteBandeiraId;
            Parcelas = parcelas;
            Comissao = comissao;
        }

        public Guid Id { get; private set; }
        public ETipoCartao TipoCartao { get; private set; }
        public Guid AdquirenteBandeiraId { get; private set; }
        /// <summary>
        /// Stored as a byte, so the instalment count is limited to 0–255.
        /// </summary>
        public byte Parcelas { get; private set; }
        public decimal Comissao { get; private set; }
    }
}
