/*
 * Checks a profitability filter, then queries IVendaRepository for the logged-in company and maps
 * the rows to view models. Validation problems are raised as DomainNotification events on the bus.
 * The notification handler is then read to decide whether to run the query at all.
 */
using AutoMapper;
using DRAMEREL.ApplicationService.Interfaces.Relatorios;
using DRAMEREL.ApplicationService.ViewModels.Relatorios.VendaLucratividade;
using DRAMEREL.Domain.Autenticacao;
using DRAMEREL.Domain.Core.Bus;
using DRAMEREL.Domain.Core.Notifications;
using DRAMEREL.Domain.Pedido.Commands.VendaCommands;
using DRAMEREL.Domain.Pedido.Repositories;
using System.Collections.Generic;

namespace DRAMEREL.ApplicationService.Services.Relatorios
{
    public class VendaLucratividadeApplicationService : IVendaLucratividadeApplicationService
    {
        private IMapper _mapper;
        private IVendaRepository _vendaRepository;
        private IBus _bus;
        private IDomainNotificationHandler<DomainNotification> _notifications;

        public VendaLucratividadeApplicationService(IMapper mapper, IVendaRepository vendaRepository, IBus bus, IDomainNotificationHandler<DomainNotification> notifications)
        {
            _mapper = mapper;
            _vendaRepository = vendaRepository;
            _bus = bus;
            _notifications = notifications;
        }

        public List<VendaItemLucratividadeViewModel> Lucratividade(LucratividadeFiltroViewModel filtro)
        {
            // All three checks run before any return, so a caller missing both dates gets both
            // messages together.
            if (!filtro.DataInicial.HasValue)
            {
                _bus.RaiseEvent(new DomainNotification("DataInicial", "Informe a data inicial."));
            }
            if (!filtro.DataFinal.HasValue)
            {
                _bus.RaiseEvent(new DomainNotification("DataFinal", "Informe a data final."));
            }
            // Equal dates pass; only a start date later than the end date is reported.
            if (filtro.DataInicial.HasValue && filtro.DataFinal.HasValue && filtro.DataInicial.Value > filtro.DataFinal.Value)
            {
                _bus.RaiseEvent(new DomainNotification("DataInicial", "Data inicial não pode ser maior que a data final."));
            }
            if (_notifications.HasNotifications())
            {
                // Returns null rather than an empty list, so callers must check for it.
                return null;
            }
            // Replaces whatever company the caller put in the filter, and changes the caller's
            // filter object in place.
            filtro.EmpresaId = LoginCache.Empresa.Id;

            return _mapper.Map<List<VendaItemLucratividadeViewModel>>(_vendaRepository.Lucratividade(_mapper.Map<LucratividadeFiltroViewCommand>(filtro)));
        }
    }
}
