/*
 * Serves dashboard figures for a sales filter. Each public method maps the incoming filter view
 * model to a ProdutosVendidosFiltroViewCommand with AutoMapper, asks IDashboardRepository for the
 * matching figures and maps the result back to view models. Only VendasPorDiaSemanaPeriodo
 * computes anything itself: it turns raw sale dates into a grid of counts per weekday and day
 * period. The mapper and repository come from the constructor and are the only state, and no call
 * order is required.
 */
using AutoMapper;
using DRAMEREL.ApplicationService.Interfaces.Dashboard;
using DRAMEREL.ApplicationService.ViewModels.Dashboard;
using DRAMEREL.ApplicationService.ViewModels.Dashboard.Enums;
using DRAMEREL.ApplicationService.ViewModels.Dashboard.Extension;
using DRAMEREL.ApplicationService.ViewModels.Relatorios;
using DRAMEREL.Domain.ControleFiscal.Commands.FiscalCommands;
using DRAMEREL.Domain.Dashboard.Repositories;
using System.Collections.Generic;
using System.Linq;

namespace DRAMEREL.ApplicationService.Services.Dashboard
{
    public class DashboardApplicationService : BaseApplicationService, IDashboardApplicationService
    {
        /// <summary>
        /// Every method uses this to convert filters in and results out, so maps must be configured
        /// for each type pair used below.
        /// </summary>
        private IMapper _mapper;
        private IDashboardRepository _dashboardRepository;
        public DashboardApplicationService(IMapper mapper, IDashboardRepository dashboardRepository)
        {
            _mapper = mapper;
            _dashboardRepository = dashboardRepository;
        }

        /// <summary>
        /// Follows the same map, query and map-back path as the other total methods; only the
        /// repository query differs.
        /// </summary>
        public TotalVendasViewModel TotalTicketMedio(ProdutosVendidosFiltroViewModel filtro)
        {
            var command = _mapper.Map<ProdutosVendidosFiltroViewCommand>(filtro);

            return _mapper.Map<TotalVendasViewModel>(_dashboardRepository.TotalTicketMedio(command));
        }

        public TotalVendasViewModel TotalVendasCombustiveis(ProdutosVendidosFiltroViewModel filtro)
        {
            var command = _mapper.Map<ProdutosVendidosFiltroViewCommand>(filtro);

            return _mapper.Map<TotalVendasViewModel>(_dashboardRepository.TotalVendasCombustiveis(command));
        }
        public TotalVendasViewModel TotalVendasOutrosProdutos(ProdutosVendidosFiltroViewModel filtro)
        {
            var command = _mapper.Map<ProdutosVendidosFiltroViewCommand>(filtro);

            return _mapper.Map<TotalVendasViewModel>(_dashboardRepository.TotalVendasOutrosProdutos(command));
        }
        public TotalVendasViewModel TotalVendasGeral(ProdutosVendidosFiltroViewModel filtro)
        {
            var command = _mapper.Map<ProdutosVendidosFiltroViewCommand>(filtro);

            return _mapper.Map<TotalVendasViewModel>(_dashboardRepository.TotalVendasGeral(command));
        }

        public List<DadosVendaViewModel> ProdutosVendidosGrupo(ProdutosVendidosFiltroViewModel filtro)
        {
            var command = _mapper.Map<ProdutosVendidosFiltroViewCommand>(filtro);

            return _mapper.Map<List<DadosVendaViewModel>>(_dashboardRepository.ProdutosVendidosGrupo(command));
        }


        /// <summary>
        /// Builds one count per weekday and period. Sale dates are grouped by the DiaSemana() and
        /// Periodo() extensions, then each listed combination with no sales gets a zero entry, so
        /// the grid has no gaps.
        /// </summary>
        public List<VendaDiaSemanaHorarioViewModel> VendasPorDiaSemanaPeriodo(ProdutosVendidosFiltroViewModel filtro)
        {
            List<VendaDiaSemanaHorarioViewModel> retorno = new List<VendaDiaSemanaHorarioViewModel>();

            var command = _mapper.Map<ProdutosVendidosFiltroViewCommand>(filtro);

            // Materialized once because the zero-fill loop below scans it once for each of the 28
            // combinations.
            var datas = _dashboardRepository.DatasVendas(command).ToArray();

            var diasSemanas = new List<EDiaSemana>()
            {
                EDiaSemana.Domingo,
                EDiaSemana.Segunda,
                EDiaSemana.Terca,
                EDiaSemana.Quarta,
                EDiaSemana.Quinta,
                EDiaSemana.Sexta,
                EDiaSemana.Sabado
            };

            var periodos = new List<EPeriodo>()
            {
                EPeriodo.Madrugada,
                EPeriodo.Manha,
                EPeriodo.Tarde,
                EPeriodo.Noite
            };


            foreach (var data in datas)
            {
                // Example: two Monday-morning dates and one Sunday-night date give the entries
                // (Segunda, Manha, 2) and (Domingo, Noite, 1), since the first date of a pair
                // creates the entry with 1 and the second increments it.
                var item = retorno.Where(x => x.DiaSemana == data.DiaSemana() && x.Periodo == data.Periodo()).FirstOrDefault();
                if(item == null) retorno.Add(new VendaDiaSemanaHorarioViewModel(data.DiaSemana(), data.Periodo(), 1));
                else item.Quantidade++;
            }

            foreach (var dia in diasSemanas)
            {
                foreach (var periodo in periodos)
                {
                    // Continuing the example, the other 26 combinations each get a Quantidade of
                    // 0, for 28 entries in all.
                    if(datas.Where(x => (x.DiaSemana() == dia && x.Periodo() == periodo)).Count() == 0)
                    {
                        retorno.Add(new VendaDiaSemanaHorarioViewModel(dia, periodo, 0));
                    }
                }
            }
            // OrderBy is stable, so within one day the entries with sales keep their first-seen
            // order and the zero entries follow in the order of periodos.
            return retorno.OrderBy(x=>x.DiaSemana).ToList();
        }

        public List<FormasPagamentoViewModel> FormasPagamento(ProdutosVendidosFiltroViewModel filtro)
        {
            var command = _mapper.Map<ProdutosVendidosFiltroViewCommand>(filtro);

            return _mapper.Map<List<FormasPagamentoViewModel>>(_dashboardRepository.FormasPagamento(command));
        }
    }
}
