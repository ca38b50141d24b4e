/*
 * Sends inserts, updates and deletes of couriers to the bus as commands and reads couriers back
 * from the repository. Each write maps the view model to its command with AutoMapper and returns
 * nothing, leaving the outcome to the handler. Reads map what the repository returns to view
 * models: one courier by id, or a list by name.
 */
using AutoMapper;
using DRAMEREL.ApplicationService.Interfaces.Cadastros;
using DRAMEREL.ApplicationService.ViewModels.Cadastros;
using DRAMEREL.Domain.Cadastros.Commands.MotoboyCommands;
using DRAMEREL.Domain.Cadastros.Repositories;
using DRAMEREL.Domain.Core.Bus;
using DRAMEREL.Domain.Core.Notifications;
using System;
using System.Collections.Generic;

namespace DRAMEREL.ApplicationService.Services.Cadastros
{
    /// <summary>
    /// Inserts, updates and deletes of couriers become bus commands. Lookups read the repository
    /// and map the result to view models.
    /// </summary>
    public class MotoboyApplicationService : BaseApplicationService, IMotoboyApplicationService
    {
        private IMotoboyRepository _repository;
        private IBus _bus;
        private IMapper _mapper;
        private IDomainNotificationHandler<DomainNotification> _notifications;

        public MotoboyApplicationService(IMotoboyRepository repository, IMapper mapper, IBus bus, IDomainNotificationHandler<DomainNotification> notifications)
        {
            _repository = repository;
            _mapper = mapper;
            _bus = bus;
            _notifications = notifications;
        }

        public void Inserir(MotoboyViewModel motoboy)
        {
            _bus.SendCommand(_mapper.Map<InserirMotoboyCommand>(motoboy));
        }

        public void Atualizar(MotoboyViewModel motoboy)
        {
            _bus.SendCommand(_mapper.Map<AtualizarMotoboyCommand>(motoboy));
        }

        public void Eliminar(Guid id)
        {
            // A delete needs only the id, so the command is built here directly instead of being
            // mapped from a view model.
            _bus.SendCommand(new EliminarMotoboyCommand(id));
        }

        public MotoboyViewModel RecuperarPorId(Guid id)
        {
            return _mapper.Map<MotoboyViewModel>(_repository.RecuperarPorId(id));
        }

        public List<MotoboyViewModel> ProcurarPorNome(string nome)
        {
            // The repository's result for the name is mapped as a whole into a List of view
            // models, one for each courier it found.
            return _mapper.Map<List<MotoboyViewModel>>(_repository.ProcurarPorNome(nome));
        }
    }
}
