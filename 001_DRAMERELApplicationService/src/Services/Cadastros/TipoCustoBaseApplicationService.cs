/*
 * Sends inserts, changes and deletes of base cost types to the bus as commands and reads the types
 * back from the repository as view models. Writes return nothing, so their outcome belongs to the
 * command handlers. Reads are synchronous: one type by id, or a list matched by cost name.
 */
using AutoMapper;
using DRAMEREL.ApplicationService.Interfaces.Cadastros;
using DRAMEREL.ApplicationService.ViewModels.Cadastros;
using DRAMEREL.Domain.Cadastros.Commands.TipoCustoBaseCommands;
using DRAMEREL.Domain.Cadastros.Repositories;
using DRAMEREL.Domain.Core.Bus;
using DRAMEREL.Domain.Core.Notifications;
using System;
using System.Collections.Generic;

namespace DRAMEREL.ApplicationService.Services.Cadastros
{
    /// <summary>
    /// Base cost types. A change of value or reference cost is carried by the handler to the costs
    /// and prices of every product of the type.
    /// </summary>
    public class TipoCustoBaseApplicationService : BaseApplicationService, ITipoCustoBaseApplicationService
    {
        private ITipoCustoBaseRepository _repository;
        private IBus _bus;
        private IMapper _mapper;
        private IDomainNotificationHandler<DomainNotification> _notifications;

        public TipoCustoBaseApplicationService(IMapper mapper, IBus bus, ITipoCustoBaseRepository repository, IDomainNotificationHandler<DomainNotification> notifications)
        {
            _mapper = mapper;
            _bus = bus;
            _repository = repository;
            _notifications = notifications;
        }

        public void Inserir(TipoCustoBaseViewModel tipo)
        {
            _bus.SendCommand(_mapper.Map<InserirTipoCustoBaseCommand>(tipo));
        }

        public void Alterar(TipoCustoBaseViewModel tipo)
        {
            _bus.SendCommand(_mapper.Map<AlterarTipoCustoBaseCommand>(tipo));
        }

        public void Eliminar(Guid id)
        {
            // Deletion needs only the id, so the command is constructed directly rather than
            // mapped from a view model.
            _bus.SendCommand(new EliminarTipoCustoBaseCommand(id));
        }

        public TipoCustoBaseViewModel ObterPorId(Guid id)
        {
            return _mapper.Map<TipoCustoBaseViewModel>(_repository.RecuperarPorId(id));
        }

        public List<TipoCustoBaseViewModel> Procurar(string nomeCusto)
        {
            // The repository's matches for the cost name are mapped into a List of view models,
            // one for each type found.
            return _mapper.Map<List<TipoCustoBaseViewModel>>(_repository.ProcurarPorNomeCusto(nomeCusto));
        }
    }
}
