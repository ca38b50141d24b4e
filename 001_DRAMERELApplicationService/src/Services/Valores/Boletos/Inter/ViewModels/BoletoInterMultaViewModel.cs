/*
 * Late-fine settings from a rate: a positive rate gives PERCENTUAL dated three days after the due
 * date, keeping its time of day; zero or less gives NAOTEMMULTA with null Data. Taxa keeps the
 * given rate either way.
 */
using System.Text.Json.Serialization;

namespace DRAMEREL.ApplicationService.Services.Valores.Boletos.Inter.ViewModels
{
    public class BoletoInterMultaViewModel
    {
        public BoletoInterMultaViewModel(decimal taxa, DateTime dataVencimento)
        {
            Taxa = taxa;
            if (taxa > 0)
            {
                CodigoMulta = "PERCENTUAL";
                Data = dataVencimento.AddDays(3);
            }
            else
            {
                CodigoMulta = "NAOTEMMULTA";
            }
        }
        public string CodigoMulta { get; set; } = "NAOTEMMULTA";

        public DateTime? Data { get; set; }

        public decimal Taxa { get; set; }

        public decimal Valor { get; set; }
    }
}
