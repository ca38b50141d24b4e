using System.Collections.Generic;

namespace DRAMEREL.ApplicationService.ViewModels.Caixa
{
    /// <summary>
    /// Card amounts of one card brand, by card type.
    /// </summary>
    public class CaixaFechamentoValorCartaoBandeiraViewModel
    {
        public string NomeBandeira { get; set; }
        public List<CaixaFechamentoValorCartaoViewModel> Valores { get; set; } = new List<CaixaFechamentoValorCartaoViewModel>();
    }
}
