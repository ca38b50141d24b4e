/*
 * Serves cheque screens along two read paths and one write path. Searches map a
 * ChequeFiltroViewModel to a ChequeFiltroCommand, run it through _chequeRepository and map the
 * rows back to ChequeConsultaViewModel. The details of one cheque come from _financeiroRepository
 * instead. Marking cheques as returned never touches a repository here: it builds a command and
 * hands it to the bus. No state is kept between calls beyond the injected dependencies, so the
 * methods can be called in any order.
 */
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
    /// Cheque service: queries, the details of one cheque, and marking cheques as returned.
    /// </summary>
    public class ChequeApplicationService : IChequeApplicationService
    {
        IChequeRepository _chequeRepository;
        IFinanceiroRepository _financeiroRepository;
        IMapper _mapper;    
        IDomainNotificationHandler<DomainNotification> _notifications;
        IBus _bus;

        public ChequeApplicationService(
            IChequeRepository chequeRepository,
            IFinanceiroRepository financeiroRepository,
            IMapper mapper,
            IDomainNotificationHandler<DomainNotification> notifications,
            IBus bus)
        {
            _chequeRepository = chequeRepository;
            _financeiroRepository = financeiroRepository;
            _mapper = mapper;
            _notifications = notifications;
            _bus = bus;
        }

        public List<ChequeConsultaViewModel> Consultar(ChequeFiltroViewModel filtro)
        {
            var command = _mapper.Map<ChequeFiltroCommand>(filtro);
            var cheques = _chequeRepository.Consulta(command);
            return _mapper.Map<List<ChequeConsultaViewModel>>(cheques);
        }

        /// <summary>
        /// Takes exactly the same path as Consultar, so both return the same list for the same
        /// filter.
        /// </summary>
        public List<ChequeConsultaViewModel> Procurar(ChequeFiltroViewModel filtro)
        {
            var command = _mapper.Map<ChequeFiltroCommand>(filtro);
            var cheques = _chequeRepository.Consulta(command);
            return _mapper.Map<List<ChequeConsultaViewModel>>(cheques);
        }

        /// <summary>
        /// The lookup goes to _financeiroRepository, not _chequeRepository, and the entity it
        /// returns is mapped to ChequeInformeViewModel.
        /// </summary>
        public ChequeInformeViewModel ObterInformePorFinanceiroValorChequeId(Guid financeiroValorChequeId)
        {
            var cheque = _financeiroRepository.ObterFinanceiroValorChequePorId(financeiroValorChequeId);
            return _mapper.Map<ChequeInformeViewModel>(cheque);
        }

        /// <summary>
        /// All the cheques go in one command, so either all are marked as returned or none is.
        /// </summary>
        public void Devolver(List<ChequeConsultaViewModel> cheques)
        {
            // Only the FinanceiroValorChequeId of each row is sent. An empty list yields a command
            // with no ids, and a null list throws in Select before anything reaches the bus.
            var command = new DevolverChequeCommand(cheques.Select(x => x.FinanceiroValorChequeId).ToList());
            _bus.SendCommand(command);
        }
    }
}
