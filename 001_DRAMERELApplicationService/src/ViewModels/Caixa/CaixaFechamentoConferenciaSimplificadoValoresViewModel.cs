using System.Collections.Generic;

namespace DRAMEREL.ApplicationService.ViewModels.Caixa
{
    /// <summary>
    /// Totals of a register shift by payment kind, with the card amounts of each acquirer.
    /// </summary>
    public class CaixaFechamentoConferenciaSimplificadoValoresViewModel
    {
        public decimal TotalCartaoCredito { get; set; }
        public decimal TotalCartaoDebito { get; set; }
        public decimal TotalDinheiro { get; set; }
        public decimal TotalBancario { get; set; }
        public decimal TotalCheque { get; set; }
        public decimal TotalPrazo { get; set; }
        public List<CaixaFechamentoConferenciaSimplificadoAdquirenteViewModel> Adquirentes { get; set; } = new List<CaixaFechamentoConferenciaSimplificadoAdquirenteViewModel>();
    }
}
