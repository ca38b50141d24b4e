/*
 * Application service for appointment types. Inserts, updates and deletions are sent on the bus as
 * commands, each built with AutoMapper or from the id, and return nothing about the outcome. Reads
 * go straight to the repository and are mapped to view models. Listing every type uses the
 * repository's own RecuperarTodos rather than a name pattern.
 */
using AutoMapper;
using DRAMEREL.ApplicationService.Interfaces.Agenda;
using DRAMEREL.ApplicationService.ViewModels.Agenda;
using DRAMEREL.Domain.Agenda.Commands.CompromissoTipoCommands;
using DRAMEREL.Domain.Agenda.Repositories;
using DRAMEREL.Domain.Core.Bus;
using DRAMEREL.Domain.Core.Notifications;
using System;
using System.Collections.Generic;

namespace DRAMEREL.ApplicationService.Services.Agenda
{
    public class CompromissoTipoApplicationService : BaseApplicationService, ICompromissoTipoApplicationService
    {
        ICompromissoTipoRepository _compromissoTipoRepository;
        IMapper _mapper;

        IBus _bus;
        IDomainNotificationHandler<DomainNotification> _notifications;

        public CompromissoTipoApplicationService(ICompromissoTipoRepository compromissoTipoRepository, IMapper mapper, IBus bus, IDomainNotificationHandler<DomainNotification> notifications)
        {
            _compromissoTipoRepository = compromissoTipoRepository;
            _mapper = mapper;
            _bus = bus;
            _notifications = notifications;
        }

        public void Atualizar(CompromissoTipoViewModel tipo)
        {
            // Returns once SendCommand returns. The method itself reports nothing about whether
            // the update happened.
            var command = _mapper.Map<AtualizarCompromissoTipoCommand>(tipo);
            _bus.SendCommand(command);
        }

        public void Eliminar(Guid id)
        {
            // Built from the id alone, with no mapping.
            var configuracao = new EliminarCompromissoTipoCommand(id);
            _bus.SendCommand(configuracao);
        }

        public void Inserir(CompromissoTipoViewModel tipo)
        {
            var command = _mapper.Map<InserirCompromissoTipoCommand>(tipo);
            _bus.SendCommand(command);
        }

        public CompromissoTipoViewModel RecuperarPorId(Guid id)
        {
            return _mapper.Map<CompromissoTipoViewModel>(_compromissoTipoRepository.RecuperarPorId(id));
        }

        public List<CompromissoTipoViewModel> RecuperarPorNome(string nomeTipo)
        {
            // The name is passed to the repository unchanged, so any pattern matching depends on
            // its RecuperarPorNome.
            return _mapper.Map<List<CompromissoTipoViewModel>>(_compromissoTipoRepository.RecuperarPorNome(nomeTipo));
        }

        public List<CompromissoTipoViewModel> RecuperarTodos()
        {
            // Each entity the repository returns is mapped to a view model in the same order.
            return _mapper.Map<List<CompromissoTipoViewModel>>(_compromissoTipoRepository.RecuperarTodos());
        }
    }
}
