/*
 * One page of a boleto query result: paging counters and first/last flags, an optional Summary of
 * grouped totals, and the boletos in Content, which starts unassigned until filled.
 */
using Include.Core.Extensions;
using Include.Core.Helper;

namespace DRAMEREL.ApplicationService.Services.Valores.Boletos.Inter.ViewModels
{
    public class BoletoInterConsultaResponseViewModel
    {
        public int TotalPages { get; set; }

        public int TotalElements { get; set; }

        public int NumberOfElements { get; set; }

        public bool Last { get; set; }

        public bool First { get; set; }

        public bool Size { get; set; }

        public BoletoInterConsultaResponseSummaryViewModel? Summary { get; set; }

        public List<BoletoInterRecuperadoViewModel> Content { get; set; } = null!;
    }
}
