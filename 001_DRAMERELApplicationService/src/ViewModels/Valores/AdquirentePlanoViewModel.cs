/*
 * Holds a card plan tied to the adquirente itself rather than to a brand, with card type,
 * instalment count and commission and a fresh Guid.
 */
using DRAMEREL.Domain.Valores.Enums;
using System;

namespace DRAMEREL.ApplicationService.ViewModels.Valores
{
    public class AdquirentePlanoViewModel
    {
        private byte _parcelas;
        public AdquirentePlanoViewModel()
        {
            Id = Guid.NewGuid();
        }

        public Guid Id { get; set; }
        public ETipoCartao TipoCartao { get; set; }
        public byte Parcelas
        {
            // Non-Credito types read 1 instalment, while the stored value is kept and returns once
            // TipoCartao is Credito.
            get => TipoCartao != ETipoCartao.Credito ? (byte)1 : _parcelas;
            set => _parcelas = value;
        }
        public decimal Comissao { get; set; }
    }
}
