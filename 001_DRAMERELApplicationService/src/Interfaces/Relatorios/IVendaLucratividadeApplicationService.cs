using System.Collections.Generic;
using DRAMEREL.ApplicationService.ViewModels.Relatorios.VendaLucratividade;

namespace DRAMEREL.ApplicationService.Interfaces.Relatorios;

/// <summary>
/// Declares one profitability report that returns one row per sale item for a
/// LucratividadeFiltroViewModel.
/// </summary>
public interface IVendaLucratividadeApplicationService
{
    List<VendaItemLucratividadeViewModel> Lucratividade(LucratividadeFiltroViewModel filtro);
}
