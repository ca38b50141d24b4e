/*
 * Serves two customer-loyalty sales reports: it validates the date filter, moves the end date to
 * the last second of its day, maps the filter to a FidelidadeClienteMesFiltroCommand, runs the
 * matching repository query and maps the rows back to view models. Validation problems are raised
 * as DomainNotification events on the bus and then detected through the notification handler, so a
 * report method returns null whenever the handler reports notifications.
 */
using AutoMapper;
using DRAMEREL.ApplicationService.Interfaces.Pedido;
using DRAMEREL.ApplicationService.ViewModels.Relatorios.FidelidadeCliente;
using DRAMEREL.Domain.Core.Bus;
using DRAMEREL.Domain.Core.Notifications;
using DRAMEREL.Domain.Pedido.Repositories;
using System;
using System.Collections.Generic;

namespace DRAMEREL.ApplicationService.Services.Pedido
{
    public class VendaFidelidadeClienteApplicationService : IVendaFidelidadeClienteApplicationService
    {
        #region Campos Privados

        private IVendaRepository _vendaRepository;
        /// <summary>
        /// Read by ValidarFiltro to learn whether any notification exists after the bus events are
        /// raised.
        /// </summary>
        private IDomainNotificationHandler<DomainNotification> _notifications;
        private IMapper _mapper;
        private IBus _bus;

        #endregion

        public VendaFidelidadeClienteApplicationService(IVendaRepository vendaRepository, IDomainNotificationHandler<DomainNotification> notifications, IMapper mapper, IBus bus)
        {
            _vendaRepository = vendaRepository;
            _notifications = notifications;
            _mapper = mapper;
            _bus = bus;
        }

        public List<FidelidadeClienteMesViewModel> FidelidadeClienteMensal(AnaliseFidelidadeClienteViewModel filtro)
        {
            // The monthly report requires both dates.
            if (!ValidarFiltro(filtro, true))
                return null;

            // Moving the end to 23:59:59 keeps sales made during the final day; an end date at
            // midnight becomes 23:59:59 of that same day.
            filtro.DataFinal = new DateTime(filtro.DataFinal.Value.Year, filtro.DataFinal.Value.Month, filtro.DataFinal.Value.Day, 23, 59, 59);

            // Both reports map the filter to the same command type and differ only in the
            // repository query.
            return _mapper.Map<List<FidelidadeClienteMesViewModel>>(_vendaRepository.FidelidadeClienteMes(_mapper.Map<Domain.Pedido.Commands.AnaliseFidelidadeClienteCommands.FidelidadeClienteMesFiltroCommand>(filtro)));
        }

        /// <summary>
        /// Valida o filtro de parametros para a geração do Relatorio de analise de pedidos
        /// </summary>
        /// <param name="filtro"></param>
        /// <param name="datasObrigatorias">Informa se as datas são obrigatorias, se for false e ambas as datas forem nulas, oq irar retornar é true como se a validação tivesse ocorrido com sucesso!</param>
        /// <returns></returns>
        private bool ValidarFiltro(AnaliseFidelidadeClienteViewModel filtro, bool datasObrigatorias)
        {
            // Dates are checked when required or when either one is supplied; with optional dates
            // and both null, no check runs. The else-if chain raises at most one notification, and
            // the comparison uses full date and time values.
            if (datasObrigatorias || (filtro.DataInicial.HasValue || filtro.DataFinal.HasValue))
            {
                if (!filtro.DataInicial.HasValue)
                    _bus.RaiseEvent(new DomainNotification("DataInicial", "Informe a data inicial para a analise!"));
                else if (!filtro.DataFinal.HasValue)
                    _bus.RaiseEvent(new DomainNotification("DataFinal", "Informe a data final para a analise!"));
                else if (filtro.DataInicial.Value > filtro.DataFinal.Value)
                    _bus.RaiseEvent(new DomainNotification("DataInicial", "Data inicial não pode ser maior que a data final!"));
            }

            // Any notification in the handler causes failure, not only one raised in this call.
            if (_notifications.HasNotifications())
                return false;

            return true;
        }

        public List<AnaliseClienteHistoricoResumoViewModel> AnaliseHistoricoCliente(AnaliseFidelidadeClienteViewModel filtro)
        {
            // Dates are optional for the history report.
            if (!ValidarFiltro(filtro, false))
                return null;

            // Only a supplied end date is moved to 23:59:59; a null end date reaches the command
            // as null.
            if (filtro.DataFinal != null)
                filtro.DataFinal = new DateTime(filtro.DataFinal.Value.Year, filtro.DataFinal.Value.Month, filtro.DataFinal.Value.Day, 23, 59, 59);

            return _mapper.Map<List<AnaliseClienteHistoricoResumoViewModel>>(_vendaRepository.AnaliseHistoricoCliente(_mapper.Map<Domain.Pedido.Commands.AnaliseFidelidadeClienteCommands.FidelidadeClienteMesFiltroCommand>(filtro)));

        }
    }
}
