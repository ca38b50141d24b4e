/*
 * Carries a new due date for one financial entry, displayed as day/month/year.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace DRAMEREL.ApplicationService.ViewModels.Valores
{
    public class FinanceiroValorProrrogacaoViewModel
    {
        public Guid FinanceiroValorId { get; set; }

        [DisplayFormat(DataFormatString = "dd/MM/yyyy")]
        public DateTime DataVencimento { get; set; }
    }
}
