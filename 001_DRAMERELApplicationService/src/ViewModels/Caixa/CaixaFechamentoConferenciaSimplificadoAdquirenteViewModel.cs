using System.Collections.Generic;

namespace DRAMEREL.ApplicationService.ViewModels.Caixa
{
    /// <summary>
    /// Card amounts of one acquirer, by card type and by brand.
    /// </summary>
    public class CaixaFechamentoConferenciaSimplificadoAdquirenteViewModel
    {
        public string NomeAdquirente { get; set; }
        public List<CaixaFechamentoValorCartaoViewModel> Valores { get; set; } = new List<CaixaFechamentoValorCartaoViewModel>();
        public List<CaixaFechamentoValorCartaoBandeiraViewModel> Bandeiras { get; set; } = new List<CaixaFechamentoValorCartaoBandeiraViewModel>();
    }
}
