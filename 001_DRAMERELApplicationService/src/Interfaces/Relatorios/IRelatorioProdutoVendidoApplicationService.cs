using DRAMEREL.ApplicationService.ViewModels.Relatorios;
using System.Collections.Generic;

namespace DRAMEREL.ApplicationService.Interfaces.Relatorios;

/// <summary>
/// Declares one report that lists sold products filtered by a
/// RelatorioProdutoVendidoFiltroViewModel.
/// </summary>
public interface IRelatorioProdutoVendidoApplicationService
{
    List<RelatorioProdutoVendidoViewModel> RelatorioProdutosVendidos(RelatorioProdutoVendidoFiltroViewModel filtro);
}
