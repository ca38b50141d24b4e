using DRAMEREL.ApplicationService.ViewModels.Relatorios;
using System.Collections.Generic;

namespace DRAMEREL.ApplicationService.Interfaces.Relatorios;

/// <summary>
/// Declares one report over product deliveries filtered by a
/// RelatorioEntregaProdutoFiltroViewModel.
/// </summary>
public interface IRelatorioVendaEntregaProdutoApplicationService
{
    List<RelatorioEntregaProdutoViewModel> Relatorio(RelatorioEntregaProdutoFiltroViewModel filtro);
}
