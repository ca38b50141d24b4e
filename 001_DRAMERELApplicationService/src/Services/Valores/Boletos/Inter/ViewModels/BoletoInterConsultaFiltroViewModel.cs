/*
 * Filter for a boleto query, defaulting to VENCIDOSAVENCER by VENCIMENTO date, ordered by
 * DATAVENCIMENTO, 20 items per page and page 0; unset dates stay DateTime.MinValue.
 */
namespace DRAMEREL.ApplicationService.Services.Valores.Boletos.Inter.ViewModels
{
    public class BoletoInterConsultaFiltroViewModel
    {
        public string FiltrarPor { get; set; } = "VENCIDOSAVENCER";

        public string FiltrarDataPor { get; set; } = "VENCIMENTO";

        public string OrdenarPor { get; set; } = "DATAVENCIMENTO";

        public DateTime DataInicial { get; set; }

        public DateTime DataFinal { get; set; }

        public int Size { get; set; } = 20;

        public int Page { get; set; }
    }
}
