/*
 * Holds the Pdf string of a boleto PDF response; it may be null.
 */
namespace DRAMEREL.ApplicationService.Services.Valores.Boletos.Inter.ViewModels
{
    public class BoletoInterPdfResponseViewModel
    {
        public string? Pdf { get; set; }
    }
}
