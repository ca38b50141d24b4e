/*
 * Query summary with four optional groups, Recebidos, Previstos, Baixados and Expirados, each a
 * count plus a total amount; any group may be null.
 */
namespace DRAMEREL.ApplicationService.Services.Valores.Boletos.Inter.ViewModels
{
    public class BoletoInterConsultaResponseSummaryViewModel
    {
        public BoletoInterConsultaResponseSummaryValoresViewModel? Recebidos { get; set; }

        public BoletoInterConsultaResponseSummaryValoresViewModel? Previstos { get; set; }

        public BoletoInterConsultaResponseSummaryValoresViewModel? Baixados { get; set; }

        public BoletoInterConsultaResponseSummaryValoresViewModel? Expirados { get; set; }
    }
}
