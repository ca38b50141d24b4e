/*
 * Sends inserts, updates and deletes of units of measure to the bus and answers lookups from the
 * repository. Unlike the Guid-keyed services beside it, every id here is a string. Writes map the
 * view model to its command and return nothing, and reads go straight to the repository.
 */
using AutoMapper;
using DRAMEREL.ApplicationService.Interfaces.Cadastros;
using DRAMEREL.ApplicationService.ViewModels.Cadastros;
using DRAMEREL.Domain.Cadastros.Commands.UnidadeCommands;
using DRAMEREL.Domain.Cadastros.Repositories;
using DRAMEREL.Domain.Core.Bus;
using DRAMEREL.Domain.Core.Notifications;
using System.Collections.Generic;

namespace DRAMEREL.ApplicationService.Services.Cadastros
{
    /// <summary>
    /// Units of measure, keyed by their abbreviation. Searches return the repository's search
    /// objects directly; only RecuperarPorID maps to a view model.
    /// </summary>
    public class UnidadeApplicationService : BaseApplicationService, IUnidadeApplicationService
    {
        private IUnidadeRepository _repository;
        private IBus _bus;
        private IMapper _mapper;
        private IDomainNotificationHandler<DomainNotification> _notifications;

        public UnidadeApplicationService(IMapper mapper, IBus bus, IUnidadeRepository repository, IDomainNotificationHandler<DomainNotification> notifications)
        {
            _mapper = mapper;
            _bus = bus;
            _repository = repository;
            _notifications = notifications;
        }

        public UnidadeViewModel RecuperarPorID(string id)
        {
            return _mapper.Map<UnidadeViewModel>(_repository.RecuperarPorId(id));
        }

        public void Inserir(UnidadeViewModel grupo)
        {
            _bus.SendCommand(_mapper.Map<InserirUnidadeCommand>(grupo));
        }

        public void Atualizar(UnidadeViewModel grupo)
        {
            _bus.SendCommand(_mapper.Map<AtualizarUnidadeCommand>(grupo));
        }

        public void Remover(UnidadeViewModel grupo)
        {
            // Only the view model's string Id is read. The string overload then sends the command,
            // so deleting by model or by key sends the same EliminarUnidadeCommand.
            Remover(grupo.Id);
        }

        public void Remover(string id)
        {
            // The string key is passed into the delete command as given.
            _bus.SendCommand(new EliminarUnidadeCommand(id));
        }

        public IEnumerable<UnidadeBuscarCommand> ProcurarPorTexto(string texto)
        {
            return _repository.ProcurarPorTexto(texto);
        }

        public UnidadeBuscarCommand ProcurarPorId(string id)
        {
            // A single search object is returned for the string key, unmapped, the same type that
            // ProcurarPorTexto returns in a sequence.
            return _repository.ProcurarPorId(id);
        }
    }
}
