using AutoMapper;
using DRAMEREL.ApplicationService.Interfaces.Cheques;
using DRAMEREL.ApplicationService.ViewModels.Cheques;
using DRAMEREL.Domain.Valores.Commands.ChequeCommands;
using DRAMEREL.Domain.Valores.Repositories;
using DRAMEREL.Domain.Core.Notifications;
using DRAMEREL.Domain.Core.Bus;

namespace DRAMEREL.ApplicationService.Services.Cheques
{
    /// <summary>
    /// Cheque service offering only queries; the bus and notification handler are injected but no
    /// method uses them.
    /// </summary>
    public class ChequeApplicationService : IChequeApplicationService
    {
        IChequeRepository _chequeRepository;
        IMapper _mapper;    
        IDomainNotificationHandler<DomainNotification> _notifications;
        IBus _bus;

        public ChequeApplicationService(
            IChequeRepository chequeRepository,
            IMapper mapper,
            IDomainNotificationHandler<DomainNotification> notifications,
            IBus bus)
        {
            _chequeRepository = chequeRepository;
            _mapper = mapper;
            _notifications = notifications;
            _bus = bus;
        }

        /// <summary>
        /// The view model filter is mapped to a filter command consumed directly by the repository,
        /// not sent on the bus.
        /// </summary>
        public List<ChequeConsultaViewModel> Consultar(ChequeFiltroViewModel filtro)
        {
            var command = _mapper.Map<ChequeFiltroCommand>(filtro);
            var cheques = _chequeRepository.Consulta(command);
            return _mapper.Map<List<ChequeConsultaViewModel>>(cheques);
        }

        /// <summary>
        /// Same steps as Consultar, so both return identical results for the same filter; change
        /// them together.
        /// </summary>
        public List<ChequeConsultaViewModel> Procurar(ChequeFiltroViewModel filtro)
        {
            var command = _mapper.Map<ChequeFiltroCommand>(filtro);
            var cheques = _chequeRepository.Consulta(command);
            return _mapper.Map<List<ChequeConsultaViewModel>>(cheques);
        }
    }
}
