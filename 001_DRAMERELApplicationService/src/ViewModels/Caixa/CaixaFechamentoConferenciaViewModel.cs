using System.Collections.Generic;

namespace DRAMEREL.ApplicationService.ViewModels.Caixa
{
    /// <summary>
    /// Check of a register closing: the cash the operator informed and the sales by product group.
    /// </summary>
    public class CaixaFechamentoConferenciaViewModel
    {
        public decimal ValorDinheiroInformado { get; set; }
        public List<CaixaFechamentoResumoVendasGrupoViewModel> ResumoGrupos { get; set; } = new List<CaixaFechamentoResumoVendasGrupoViewModel>();
    }
}
