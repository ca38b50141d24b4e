/*
 * Late-interest settings from a rate: a positive rate gives TAXAMENSAL from midnight of the day
 * after the due date; zero or less gives ISENTO, null Data and Taxa 0.
 */
using System.Text.Json.Serialization;

namespace DRAMEREL.ApplicationService.Services.Valores.Boletos.Inter.ViewModels
{
    public class BoletoInterMoraViewModel
    {
        public BoletoInterMoraViewModel(decimal taxa, DateTime dataVencimento)
        {
            if (taxa > 0)
            {
                CodigoMora = "TAXAMENSAL";
                Taxa = taxa;
                Data = dataVencimento.Date.AddDays(1);
            }
            else
            {
                CodigoMora = "ISENTO";
            }
        }

        public string CodigoMora { get; set; }

        public DateTime? Data { get; set; }

        public decimal Taxa { get; set; }

        public decimal Valor { get; set; }
    }
}
