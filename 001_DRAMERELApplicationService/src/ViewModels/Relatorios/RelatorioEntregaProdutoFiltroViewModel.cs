using System;

namespace DRAMEREL.ApplicationService.ViewModels.Relatorios
{
    /// <summary>
    /// Filter of the delivered-products report, mapped onto RelatorioEntregaProdutoFiltroCommand.
    /// </summary>
    public class RelatorioEntregaProdutoFiltroViewModel
    {
        public Guid ProdutoGrupoId { get; set; }
        public PeriodoDataViewModel Periodo { get; set; }
    }
}
