/*
 * One installment of a charge: duplicate number, due date and amount.
 */
using System;

namespace DRAMEREL.ApplicationService.ViewModels.ControleFiscal
{
    public class FiscalCobrancaVencimentoViewModel
    {
        public string NumeroDuplicata { get; set; }
        public DateTime DataVencimento { get; set; }
        public decimal Valor { get; set; }
    }
}
