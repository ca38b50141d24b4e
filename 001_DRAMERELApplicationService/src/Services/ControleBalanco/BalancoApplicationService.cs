/*
 * Each write method does no checking of its own. It maps the incoming view model, or wraps a bare
 * id, into a command and sends it on the bus, so none of them returns a result to the caller. What
 * the handler refuses comes back as domain notifications. The only read, Conferencia, loads the
 * open count of the company held in LoginCache and maps it for checking.
 */
using AutoMapper;
using DRAMEREL.ApplicationService.Interfaces.ControleBalanco;
using DRAMEREL.ApplicationService.ViewModels.ControleBalanco;
using DRAMEREL.Domain.Autenticacao;
using DRAMEREL.Domain.ControleBalanco.Commands.BalancoCommands;
using DRAMEREL.Domain.ControleBalanco.Repositories;
using DRAMEREL.Domain.Core.Bus;
using DRAMEREL.Domain.Core.Notifications;
using System;

namespace DRAMEREL.ApplicationService.Services.ControleBalanco
{
    /// <summary>
    /// Each step of a stock count (count, section, round, counted batch, close, conclusion) becomes a
    /// bus command; the handler checks the count's status and limits and notifies what it refuses.
    /// </summary>
    public class BalancoApplicationService : BaseApplicationService, IBalancoApplicationService
    {
        /// <summary>
        /// Read only by Conferencia; every write goes through the bus instead.
        /// </summary>
        IBalancoRepository _balancoRepository;
        IMapper _mapper;

        /// <summary>
        /// Each write method ends in SendCommand on this bus, and nothing after the send is read
        /// here.
        /// </summary>
        IBus _bus;
        IDomainNotificationHandler<DomainNotification> _notifications;

        public BalancoApplicationService(IBalancoRepository balancoRepository, IMapper mapper, IBus bus, IDomainNotificationHandler<DomainNotification> notifications)
        {
            _balancoRepository = balancoRepository;
            _mapper = mapper;
            _bus = bus;
            _notifications = notifications;
        }

        public void InserirBalanco(BalancoViewModel balanco)
        {
            // The mapping profile must hold a map from BalancoViewModel to InserirBalancoCommand,
            // or AutoMapper throws before anything is sent.
            var command = _mapper.Map<InserirBalancoCommand>(balanco);
            _bus.SendCommand(command);
        }

        public void InserirSecao(BalancoSecaoViewModel secao)
        {
            var command = _mapper.Map<InserirBalancoSecaoCommand>(secao);
            _bus.SendCommand(command);
        }

        public void InserirContagem(BalancoSecaoContagemViewModel secao)
        {
            var command = _mapper.Map<InserirBalancoSecaoContagemCommand>(secao);
            _bus.SendCommand(command);
        }

        public void InserirContagemOperacao(BalancoSecaoContagemOperacaoViewModel operacao)
        {
            var command = _mapper.Map<InserirBalancoSecaoContagemOperacaoCommand>(operacao);
            _bus.SendCommand(command);
        }

        public void FecharBalanco(Guid balancoId)
        {
            // Closing and concluding need only the count's id; the handler checks whether the
            // count is in a state that allows the step.
            _bus.SendCommand(new FecharBalancoCommand(balancoId));
        }

        public void ConcluirBalanco(Guid balancoId)
        {
            _bus.SendCommand(new ConcluirBalancoCommand(balancoId));
        }

        public BalancoConferenciaViewModel Conferencia()
        {
            // The company comes from LoginCache, so a logged-in session must exist. The mapper is
            // given whatever the repository returns when the company has no open count.
            return _mapper.Map<BalancoConferenciaViewModel>(_balancoRepository.RecuperarBalancoAbertoPorEmpresaId(LoginCache.Empresa.Id));
        }
    }
}
