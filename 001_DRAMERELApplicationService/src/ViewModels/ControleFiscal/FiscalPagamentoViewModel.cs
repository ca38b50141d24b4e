/*
 * Payment lines for a fiscal document, with card details in a separate class.
 */
using System;

namespace DRAMEREL.ApplicationService.ViewModels.ControleFiscal
{
    public class FiscalPagamentoCartaoViewModel
    {
        public Guid AdquirenteId { get; set; }
        public Domain.ControleFiscal.Enums.ECartaoTipoIntegracao TipoIntegracao { get; set; }
        public string CnpjAdquirente { get; set; }
        public Domain.ControleFiscal.Enums.EBandeiraCartaoNota BandeiraCartao { get; set; }
        public string NSU { get; set; }
        public string NumeroAutorizacao { get; set; }
    }
    public class FiscalPagamentoViewModel
    {
        public Domain.ControleFiscal.Enums.EFormaPagamentoNota FormaPagamento { get; set; }
        public decimal Valor { get; set; }
        public decimal Recebido { get; set; }
        /// <summary>
        /// Has no initializer and stays null for payments that carry no card data.
        /// </summary>
        public FiscalPagamentoCartaoViewModel PagamentoCartao { get; set; }

    }
}
