/*
 * Declares dashboard queries that all take the same ProdutosVendidosFiltroViewModel, so one filter
 * object can be passed to every method.
 */
using DRAMEREL.ApplicationService.ViewModels.Dashboard;
using DRAMEREL.ApplicationService.ViewModels.Relatorios;
using System.Collections.Generic;

namespace DRAMEREL.ApplicationService.Interfaces.Dashboard
{
    public interface IDashboardApplicationService
    {
        /// <summary>
        /// The four Total methods share both the filter parameter and the TotalVendasViewModel
        /// return type and differ only in name.
        /// </summary>
        TotalVendasViewModel TotalTicketMedio(ProdutosVendidosFiltroViewModel filtro);

        TotalVendasViewModel TotalVendasCombustiveis(ProdutosVendidosFiltroViewModel filtro);

        TotalVendasViewModel TotalVendasOutrosProdutos(ProdutosVendidosFiltroViewModel filtro);

        TotalVendasViewModel TotalVendasGeral(ProdutosVendidosFiltroViewModel filtro);

        /// <summary>
        /// The remaining three return lists of DadosVendaViewModel, VendaDiaSemanaHorarioViewModel
        /// and FormasPagamentoViewModel.
        /// </summary>
        List<DadosVendaViewModel> ProdutosVendidosGrupo(ProdutosVendidosFiltroViewModel filtro);

        List<VendaDiaSemanaHorarioViewModel> VendasPorDiaSemanaPeriodo(ProdutosVendidosFiltroViewModel filtro);

        List<FormasPagamentoViewModel> FormasPagamento(ProdutosVendidosFiltroViewModel filtro);
    }
}
