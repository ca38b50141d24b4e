/*
 * Holds the card details of a payment: payment means, brand, card type, NSU codes, authorization
 * code, transaction date, instalments, adquirente, network name and returned amount.
 */
using DRAMEREL.Domain.Valores.Enums;
using System;
using System.ComponentModel.DataAnnotations;

namespace DRAMEREL.ApplicationService.ViewModels.Valores
{
    public class PagamentoCartaoViewModel
    {
        public Guid AdquirenteMeioId { get; set; }
        public byte CartaoBandeiraId { get; set; }
        public ETipoCartao TipoCartao { get; set; }
        public string Nsu { get; set; }
         public string NsuEstendido { get; set; }
        public string CodigoAutorizacao { get; set; }
        [DisplayFormat(DataFormatString = "dd/MM/yyyy")]
        public DateTime? DataTransacao { get; set; }
        public byte Parcelas { get; set; }
        [DisplayFormat(DataFormatString = "dd/MM/yyyy")]
        public DateTime DataVencimento { get; internal set; }
        public AdquirenteViewModel Adquirente { get; set; }
        public decimal ValorRetorno { get; set; }
        public string NomeRede { get; set; }
    }
}
