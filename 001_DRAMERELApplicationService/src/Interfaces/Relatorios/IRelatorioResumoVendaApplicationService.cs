using System.Collections.Generic;
using DRAMEREL.ApplicationService.ViewModels.Relatorios;

namespace DRAMEREL.ApplicationService.Interfaces.Relatorios;

/// <summary>
/// Declares one summary report that reuses the ProdutosVendidosFiltroViewModel filter of the sales
/// report.
/// </summary>
public interface IRelatorioResumoVendaApplicationService
{
    List<ResumoVendaViewModel> ResumoVenda(ProdutosVendidosFiltroViewModel filtro);
}
