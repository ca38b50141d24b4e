/*
 * Holds the SeuNumero, NossoNumero, barcode and typeable line strings returned for a newly created
 * boleto.
 */
namespace DRAMEREL.ApplicationService.Services.Valores.Boletos.Inter.ViewModels
{
    public class BoletoInterResponseNovoBoletoViewModel
    {
        public string SeuNumero { get; set; }

        public string NossoNumero { get; set; }

        public string CodigoBarras { get; set; }

        public string LinhaDigitavel { get; set; }
    }
}
