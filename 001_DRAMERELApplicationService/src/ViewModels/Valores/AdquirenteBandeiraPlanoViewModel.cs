/*
 * Describes one card plan linked to an AdquirenteBandeira, with card type, instalment count and
 * commission; each new instance gets a fresh Guid.
 */
using DRAMEREL.Domain.Valores.Enums;
using System;

namespace DRAMEREL.ApplicationService.ViewModels.Valores
{
    public class AdquirenteBandeiraPlanoViewModel
    {
        private byte _parcelas;
        public AdquirenteBandeiraPlanoViewModel()
        {
            Id = Guid.NewGuid();
        }

        public Guid Id { get; set; }
        public Guid AdquirenteBandeiraId { get; set; }
        public ETipoCartao TipoCartao { get; set; }
        public byte Parcelas
        {
            // Any type other than Credito reads as 1 instalment. For example, 6 stored on a debit
            // plan reads 1, then reads 6 again once TipoCartao becomes Credito.
            get => TipoCartao != ETipoCartao.Credito ? (byte)1 : _parcelas;
            set => _parcelas = value;
        }
        public decimal Comissao { get; set; }
    }
}
