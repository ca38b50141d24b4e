/*
 * Serves Paciente records with the same split as the other Clinica services. Inserts, updates and
 * deletes go out as commands on the bus. Name searches and id lookups read from
 * _pacienteRepository and map the entities to PacienteViewModel. Inserir and Atualizar map the
 * whole view model to a command, while Eliminar builds its command from the id alone.
 */
using AutoMapper;
using DRAMEREL.ApplicationService.Interfaces.Clinica;
using DRAMEREL.ApplicationService.ViewModels.Clinica;
using DRAMEREL.Domain.Clinica.Commands.PacienteCommands;
using DRAMEREL.Domain.Clinica.Entities;
using DRAMEREL.Domain.Clinica.Repositories;
using DRAMEREL.Domain.Core.Bus;
using DRAMEREL.Domain.Core.Notifications;

namespace DRAMEREL.ApplicationService.Services.Clinica
{
    public class PacienteApplicationService : IPacienteApplicationService
    {
        IPacienteRepository _pacienteRepository;
        IMapper _mapper;
        IBus _bus;
        IDomainNotificationHandler<DomainNotification> notifications;

        public PacienteApplicationService(
            IPacienteRepository pacienteRepository,
            IMapper mapper, 
            IBus bus, 
            IDomainNotificationHandler<DomainNotification> notifications
        )
        {
            _pacienteRepository = pacienteRepository;
            _mapper = mapper;
            _bus = bus;
            // The field has no underscore and shares its name with the parameter, so this. is what
            // makes the assignment reach the field rather than the parameter.
            this.notifications = notifications;
        }

        public void Atualizar(PacienteViewModel paciente)
        {
            var comando = _mapper.Map<AtualizarPacienteCommand>(paciente);
            _bus.SendCommand(comando);
        }

        public void Eliminar(Guid pacienteId)
        {
            var comando = new EliminarPacienteCommand(pacienteId);
            _bus.SendCommand(comando);
        }

        public void Inserir(PacienteViewModel paciente)
        {
            var comando = _mapper.Map<InserirPacienteCommand>(paciente);
            _bus.SendCommand(comando);
        }

        public List<PacienteViewModel> ProcurarPorNome(string nome)
        {
            // The name goes to the repository unchanged, so how it matches is decided there. The
            // resulting list is mapped element by element.
            var pacientes = _pacienteRepository.ProcurarPorNome(nome);
            return _mapper.Map<List<PacienteViewModel>>(pacientes);
        }

        public PacienteViewModel RecuperarPorId(Guid pacienteId)
        {
            var paciente = _pacienteRepository.RecuperarPorId(pacienteId);
            return _mapper.Map<PacienteViewModel>(paciente);
        }
    }
}
