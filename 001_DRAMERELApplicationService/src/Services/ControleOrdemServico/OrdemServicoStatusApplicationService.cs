/*
 * CRUD entry point for service-order statuses. Insert and update map the view model to commands,
 * removal builds its command from the id, and all three are sent over IBus. Lookups by id or
 * description go to IOrdemServicoStatusRepository and are mapped to OrdemServicoStatusViewModel.
 * No validation is done in this class.
 */
using AutoMapper;
using DRAMEREL.ApplicationService.Interfaces.ControleOrdemServico;
using DRAMEREL.ApplicationService.ViewModels.ControleOrdemServico;
using DRAMEREL.Domain.ControleOrdemServico.Commands.OrdemServicoStatusCommand;
using DRAMEREL.Domain.ControleOrdemServico.Repositorires;
using DRAMEREL.Domain.Core.Bus;
using DRAMEREL.Domain.Core.Notifications;
using System;
using System.Collections.Generic;

namespace DRAMEREL.ApplicationService.Services.ControleOrdemServico
{
    public class OrdemServicoStatusApplicationService : BaseApplicationService, IOrdemServicoStatusApplicationService
    {
        private IOrdemServicoStatusRepository _ordemServicoStatusRepository;
        private IDomainNotificationHandler<DomainNotification> _notifications;
        private IMapper _mapper;
        private IBus _bus;

        public OrdemServicoStatusApplicationService(
            IOrdemServicoStatusRepository ordemServicoStatusRepository,
            IDomainNotificationHandler<DomainNotification> notifications,
            IMapper mapper,
            IBus bus)
        {
            _ordemServicoStatusRepository = ordemServicoStatusRepository;
            _notifications = notifications;
            _mapper = mapper;
            _bus = bus;
        }

        public void Atualizar(OrdemServicoStatusViewModel status)
        {
            // Update and insert depend on the AutoMapper configuration from
            // OrdemServicoStatusViewModel to each command type.
            _bus.SendCommand(_mapper.Map<AtualizarOrdemServicoStatusCommand>(status));
        }

        public void Inserir(OrdemServicoStatusViewModel status)
        {
            _bus.SendCommand(_mapper.Map<InserirOrdemServicoStatusCommand>(status));
        }

        public OrdemServicoStatusViewModel RecuperarPorId(Guid id)
        {
            // The read by id calls the repository's ObterPorId. The description search passes the
            // text unchanged to RecuperarPorNome.
            return _mapper.Map<OrdemServicoStatusViewModel>(_ordemServicoStatusRepository.ObterPorId(id));
        }

        public List<OrdemServicoStatusViewModel> RecuperarPorNome(string descricao)
        {
            return _mapper.Map<List<OrdemServicoStatusViewModel>>(_ordemServicoStatusRepository.RecuperarPorNome(descricao));
        }

        public void Remover(Guid id)
        {
            // Removal sends only the id. Whether a status still used by orders may be removed is
            // not checked here.
            _bus.SendCommand(new EliminarOrdemServicoStatusCommand(id));
        }
    }
}
