/*
 * Describes one instalment of a term payment: due date shown as day/month/year and amount with two
 * decimals.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace DRAMEREL.ApplicationService.ViewModels.Valores
{
    public class PagamentoPrazoParcelaViewModel
    {
        [DisplayFormat(DataFormatString = "dd/MM/yyyy")]
        public DateTime DataVencimento { get; set; }
        [DisplayFormat(DataFormatString = "n2")]
        public decimal Valor { get; set; }
    }
}
