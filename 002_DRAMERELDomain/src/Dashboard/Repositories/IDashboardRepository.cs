/*
 * Declares the dashboard's sales queries, and every one of them takes the same
 * ProdutosVendidosFiltroViewCommand, so one filter instance can be passed to each call. Four of
 * them return totals as TotalVendasViewCommand. The rest return lists of sales per group, sale
 * dates and payment methods.
 */
using System;
using System.Collections.Generic;
using DRAMEREL.Domain.ControleFiscal.Commands.FiscalCommands;
using DRAMEREL.Domain.Dashboard.Commands;

namespace DRAMEREL.Domain.Dashboard.Repositories;

public interface IDashboardRepository
{
    /// <summary>
    /// The ticket average comes back in the same TotalVendasViewCommand type as the sales totals
    /// below.
    /// </summary>
    TotalVendasViewCommand TotalTicketMedio(ProdutosVendidosFiltroViewCommand produtosVendidosFiltroViewCommand);
    TotalVendasViewCommand TotalVendasCombustiveis(ProdutosVendidosFiltroViewCommand produtosVendidosFiltroViewCommand);
    TotalVendasViewCommand TotalVendasOutrosProdutos(ProdutosVendidosFiltroViewCommand produtosVendidosFiltroViewCommand);
    TotalVendasViewCommand TotalVendasGeral(ProdutosVendidosFiltroViewCommand produtosVendidosFiltroViewCommand);
    List<DadosVendaViewCommand> ProdutosVendidosGrupo(ProdutosVendidosFiltroViewCommand produtosVendidosFiltroViewCommand);
    List<DateTime> DatasVendas(ProdutosVendidosFiltroViewCommand produtosVendidosFiltroViewCommand);
    List<FormasPagamentoViewCommand> FormasPagamento(ProdutosVendidosFiltroViewCommand produtosVendidosFiltroViewCommand);
}
