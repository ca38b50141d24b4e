/*
 * Application service for appointment resources. Writes are mapped from the view model to a domain
 * command with AutoMapper and sent on the bus, and the methods return nothing about the outcome.
 * Reads query the repository directly and map the entities back to view models. Reads and writes
 * therefore take separate paths: a read made right after a write sees whatever the repository
 * holds at that moment.
 */
using AutoMapper;
using DRAMEREL.ApplicationService.Interfaces.Agenda;
using DRAMEREL.ApplicationService.ViewModels.Agenda;
using DRAMEREL.Domain.Agenda.Commands.CompromissoRecursoCommands;
using DRAMEREL.Domain.Agenda.Repositories;
using DRAMEREL.Domain.Core.Bus;
using DRAMEREL.Domain.Core.Notifications;
using System;
using System.Collections.Generic;

namespace DRAMEREL.ApplicationService.Services.Agenda
{
    public class CompromissoRecursoApplicationService : BaseApplicationService, ICompromissoRecursoApplicationService
    {
        ICompromissoRecursoRepository _compromissoRecursoRepository;
        IMapper _mapper;

        IBus _bus;
        IDomainNotificationHandler<DomainNotification> _notifications;

        public CompromissoRecursoApplicationService(ICompromissoRecursoRepository compromissoRecursoRepository, IMapper mapper, IBus bus, IDomainNotificationHandler<DomainNotification> notifications)
        {
            _compromissoRecursoRepository = compromissoRecursoRepository;
            _mapper = mapper;
            _bus = bus;
            _notifications = notifications;
        }

        /// <summary>
        /// Returns once SendCommand returns. The method itself reports nothing about whether the
        /// update happened.
        /// </summary>
        public void Atualizar(CompromissoRecursoViewModel Recurso)
        {
            var command = _mapper.Map<AtualizarCompromissoRecursoCommand>(Recurso);
            _bus.SendCommand(command);
        }

        public void Eliminar(Guid id)
        {
            // The id alone is enough for this command, so no mapping is involved.
            var configuracao = new EliminarCompromissoRecursoCommand(id);
            _bus.SendCommand(configuracao);
        }

        public void Inserir(CompromissoRecursoViewModel Recurso)
        {
            var command = _mapper.Map<InserirCompromissoRecursoCommand>(Recurso);
            _bus.SendCommand(command);
        }

        public CompromissoRecursoViewModel RecuperarPorId(Guid id)
        {
            // The repository result is passed straight to the mapper, so the view model reflects
            // whatever entity that id returns.
            return _mapper.Map<CompromissoRecursoViewModel>(_compromissoRecursoRepository.RecuperarPorId(id));
        }

        public List<CompromissoRecursoViewModel> RecuperarPorNome(string nomeRecurso)
        {
            // The repository method here is ProcurarPorNome, so the name is passed through exactly
            // as the caller gives it.
            return _mapper.Map<List<CompromissoRecursoViewModel>>(_compromissoRecursoRepository.ProcurarPorNome(nomeRecurso));
        }

        public List<CompromissoRecursoViewModel> RecuperarTodos()
        {
            // Lists every resource not eliminated by passing "%" to the name search. This only
            // works if ProcurarPorNome treats "%" as a match-all pattern.
            return _mapper.Map<List<CompromissoRecursoViewModel>>(_compromissoRecursoRepository.ProcurarPorNome("%"));
        }
    }
}
