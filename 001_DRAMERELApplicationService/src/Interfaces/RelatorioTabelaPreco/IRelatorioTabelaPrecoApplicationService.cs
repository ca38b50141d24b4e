using System.Collections.Generic;
using DRAMEREL.ApplicationService.ViewModels.RelatorioTabelaPreco;

namespace DRAMEREL.ApplicationService.Interfaces.RelatorioTabelaPreco;

/// <summary>
/// Declares one method that builds a price table from a TabelaPrecoFiltroViewModel.
/// </summary>
public interface IRelatorioTabelaPrecoApplicationService
{
    List<ProdutoPrecoViewModel> MontarTabelaPreco(TabelaPrecoFiltroViewModel filtro);
}
