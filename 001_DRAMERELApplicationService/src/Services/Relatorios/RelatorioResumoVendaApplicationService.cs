/*
 * Produces a sales summary by turning the caller's filter into a FiltroVendaCommand, querying
 * IVendaRepository with it and mapping each returned row to ResumoVendaViewModel.
 */
using AutoMapper;
using DRAMEREL.ApplicationService.Interfaces.Relatorios;
using DRAMEREL.ApplicationService.ViewModels.Relatorios;
using DRAMEREL.Domain.Core.Notifications;
using DRAMEREL.Domain.Pedido.Commands.RelatorioCommands;
using DRAMEREL.Domain.Pedido.Repositories;
using System.Collections.Generic;

namespace DRAMEREL.ApplicationService.Services.Relatorios
{
    public class RelatorioResumoVendaApplicationService : IRelatorioResumoVendaApplicationService
    {
        private IVendaRepository _vendaRepository;
        private IDomainNotificationHandler<DomainNotification> _notifications;
        private IMapper _mapper;

        public RelatorioResumoVendaApplicationService(IVendaRepository vendaRepository, IDomainNotificationHandler<DomainNotification> notifications, IMapper mapper)
        {
            _vendaRepository = vendaRepository;
            _notifications = notifications;
            _mapper = mapper;
        }

        public List<ResumoVendaViewModel> ResumoVenda(ProdutosVendidosFiltroViewModel filtro)
        {
            // The command is built by hand rather than by AutoMapper, so the positional arguments
            // must stay in constructor order: company, start date, end date, client, employee,
            // city and origin channel. Any other filter field is not passed.
            var vendas = _vendaRepository.ResumoVendas(new FiltroVendaCommand(filtro.EmpresaId, filtro.DataInicial, filtro.DataFinal, filtro.ClienteId, filtro.FuncionarioId, filtro.CidadeId, filtro.CanalOrigem));
            return _mapper.Map<List<ResumoVendaViewModel>>(vendas);
        }
    }
}
