/*
 * Exposes appointment (Compromisso) operations by splitting writes from reads. Inserir,
 * InserirManual, Atualizar and Eliminar map the view model to a domain command and hand it to the
 * bus, returning nothing. RecuperarPorId and RecuperarTodos read entities from the repository and
 * map them back to view models through AutoMapper.
 */
using AutoMapper;
using DRAMEREL.ApplicationService.Interfaces.Agenda;
using DRAMEREL.ApplicationService.ViewModels.Agenda;
using DRAMEREL.Domain.Agenda.Commands.CompromissoCommands;
using DRAMEREL.Domain.Agenda.Repositories;
using DRAMEREL.Domain.Core.Bus;
using DRAMEREL.Domain.Core.Notifications;
using System;
using System.Collections.Generic;

namespace DRAMEREL.ApplicationService.Services.Agenda
{
    public class CompromissoApplicationService : BaseApplicationService, ICompromissoApplicationService
    {
        private ICompromissoRepository _compromissoRepository;
        private IMapper _mapper;
        private IBus _bus;
        private IDomainNotificationHandler<DomainNotification> _notifications;

        public CompromissoApplicationService(ICompromissoRepository compromissoRepository, IMapper mapper, IBus bus, IDomainNotificationHandler<DomainNotification> notifications)
        {
            _compromissoRepository = compromissoRepository;
            _mapper = mapper;
            _bus = bus;
            _notifications = notifications;
        }

        public void Atualizar(CompromissoViewModel compromisso)
        {
            _bus.SendCommand(_mapper.Map<AtualizarCompromissoCommand>(compromisso));
        }

        public void Eliminar(CompromissoViewModel compromisso)
        {
            // Deletion is keyed on the Id alone; every other field of the incoming view model is
            // ignored.
            _bus.SendCommand(new EliminarCompromissoCommand(compromisso.Id));
        }

        public void Inserir(CompromissoViewModel compromisso)
        {
            _bus.SendCommand(_mapper.Map<InserirCompromissoCommand>(compromisso));
        }

        public void InserirManual(CompromissoInclusaoViewModel compromisso)
        {
            // Manual insertion takes its own inclusion view model and maps it to a different
            // command type than Inserir, so the two paths can carry different data into the
            // domain.
            _bus.SendCommand(_mapper.Map<CompromissoInclusaoCommand>(compromisso));
        }

        public CompromissoViewModel RecuperarPorId(Guid id)
        {
            return _mapper.Map<CompromissoViewModel>(_compromissoRepository.RecuperarPorId(id));
        }

        public List<CompromissoViewModel> RecuperarTodos()
        {
            return _mapper.Map<List<CompromissoViewModel>>(_compromissoRepository.RecuperarTodos());
        }
    }
}
