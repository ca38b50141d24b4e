/*
 * Count and total amount for one group of boletos in a query summary.
 */
namespace DRAMEREL.ApplicationService.Services.Valores.Boletos.Inter.ViewModels
{
    public class BoletoInterConsultaResponseSummaryValoresViewModel
    {
        public int Quantidade { get; set; }

        public decimal Valor { get; set;}
    }
}
