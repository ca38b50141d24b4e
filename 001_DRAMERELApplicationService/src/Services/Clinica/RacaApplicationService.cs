/*
 * Serves Raca records with the same command and query split. Inserir, Atualizar and Eliminar send
 * commands on the bus, and reads go to _repository and are mapped to RacaViewModel. The parameters
 * named paciente and pacienteId carry Raca data and a Raca id. There are two id lookups:
 * RecuperarPorId returns one view model, and ProcurarPorId wraps the same repository call in a
 * list.
 */
using AutoMapper;
using DRAMEREL.ApplicationService.Interfaces.Clinica;
using DRAMEREL.ApplicationService.ViewModels.Clinica;
using DRAMEREL.Domain.Clinica.Commands.RacaCommands;
using DRAMEREL.Domain.Clinica.Entities;
using DRAMEREL.Domain.Clinica.Repositories;
using DRAMEREL.Domain.Core.Bus;
using DRAMEREL.Domain.Core.Notifications;

namespace DRAMEREL.ApplicationService.Services.Clinica
{
    public class RacaApplicationService : IRacaApplicationService
    {
        IRacaRepository _repository;
        IMapper _mapper;
        IBus _bus;
        IDomainNotificationHandler<DomainNotification> _notifications;

        public RacaApplicationService(
            IRacaRepository repository,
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

        public void Atualizar(RacaViewModel paciente)
        {
            var comando = _mapper.Map<AtualizarRacaCommand>(paciente);
            _bus.SendCommand(comando);
        }

        public void Eliminar(Guid pacienteId)
        {
            var comando = new EliminarRacaCommand(pacienteId);
            _bus.SendCommand(comando);
        }

        public void Inserir(RacaViewModel paciente)
        {
            var comando = _mapper.Map<InserirRacaCommand>(paciente);
            _bus.SendCommand(comando);
        }

        public List<RacaViewModel> ProcurarPorId(Guid RacaId)
        {
            var raca = _repository.RecuperarPorId(RacaId);
            // When the repository finds nothing, the result is an empty list rather than null.
            // When it finds the record, the result is a list of exactly one element.
            if (raca == null)
                return new List<RacaViewModel>();

            return new List<RacaViewModel>(){ _mapper.Map<RacaViewModel>(raca)};
        }

        public List<RacaViewModel> ProcurarPorNomeTipo(string nome)
        {
            // The name goes to the repository's ProcurarPorNome unchanged, and each entity it
            // returns is mapped to a RacaViewModel.
            var pacientes = _repository.ProcurarPorNome(nome);
            return _mapper.Map<List<RacaViewModel>>(pacientes);
        }

        public RacaViewModel RecuperarPorId(Guid pacienteId)
        {
            var paciente = _repository.RecuperarPorId(pacienteId);
            return _mapper.Map<RacaViewModel>(paciente);
        }
    }
}
