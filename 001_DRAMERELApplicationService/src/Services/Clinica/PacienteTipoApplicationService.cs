/*
 * Serves PacienteTipo records with the same pattern as the Paciente service. Writes become
 * commands sent on the bus, and reads go to _repository and are mapped to PacienteTipoViewModel.
 * The parameters named paciente and pacienteId carry PacienteTipo data and a PacienteTipo id.
 */
using AutoMapper;
using DRAMEREL.ApplicationService.Interfaces.Clinica;
using DRAMEREL.ApplicationService.ViewModels.Clinica;
using DRAMEREL.Domain.Clinica.Commands.PacienteTipoCommands;
using DRAMEREL.Domain.Clinica.Entities;
using DRAMEREL.Domain.Clinica.Repositories;
using DRAMEREL.Domain.Core.Bus;
using DRAMEREL.Domain.Core.Notifications;

namespace DRAMEREL.ApplicationService.Services.Clinica
{
    public class PacienteTipoApplicationService : IPacienteTipoApplicationService
    {
        IPacienteTipoRepository _repository;
        IMapper _mapper;
        IBus _bus;
        IDomainNotificationHandler<DomainNotification> _notifications;

        public PacienteTipoApplicationService(
            IPacienteTipoRepository repository,
            IMapper mapper, 
            IBus bus, 
            IDomainNotificationHandler<DomainNotification> notifications
        )
        {
            _repository = repository;
            _mapper = mapper;
            _bus = bus;
            _notifications = notifications;
        }

        public void Atualizar(PacienteTipoViewModel paciente)
        {
            var comando = _mapper.Map<AtualizarPacienteTipoCommand>(paciente);
            _bus.SendCommand(comando);
        }

        public void Eliminar(Guid pacienteId)
        {
            var comando = new EliminarPacienteTipoCommand(pacienteId);
            _bus.SendCommand(comando);
        }

        public void Inserir(PacienteTipoViewModel paciente)
        {
            var comando = _mapper.Map<InserirPacienteTipoCommand>(paciente);
            _bus.SendCommand(comando);
        }

        /// <summary>
        /// Although the public name is ProcurarPorNomeTipo, it calls the repository's
        /// ProcurarPorNome with the name unchanged and maps the list that comes back.
        /// </summary>
        public List<PacienteTipoViewModel> ProcurarPorNomeTipo(string nome)
        {
            var pacientes = _repository.ProcurarPorNome(nome);
            return _mapper.Map<List<PacienteTipoViewModel>>(pacientes);
        }

        /// <summary>
        /// Fetches one PacienteTipo by its id and maps it to a single view model, not a list.
        /// </summary>
        public PacienteTipoViewModel RecuperarPorId(Guid pacienteId)
        {
            var paciente = _repository.RecuperarPorId(pacienteId);
            return _mapper.Map<PacienteTipoViewModel>(paciente);
        }
    }
}
