/*
 * Keeps the supplier-type register behind view models. Insert and update map the whole view model
 * onto IncluirFornecedorTipoCommand and AtualizarFornecedorTipoCommand, while delete builds its
 * command from the id alone. All three return nothing, so callers learn the outcome only from what
 * the bus and its handlers report.
 */
using AutoMapper;
using DRAMEREL.ApplicationService.Interfaces.Cadastros;
using DRAMEREL.ApplicationService.ViewModels.Cadastros;
using DRAMEREL.Domain.Cadastros.Commands.FornecedorTipoCommands;
using DRAMEREL.Domain.Cadastros.Repositories;
using DRAMEREL.Domain.Core.Bus;
using DRAMEREL.Domain.Core.Notifications;
using System;
using System.Collections.Generic;

namespace DRAMEREL.ApplicationService.Services.Cadastros
{
    /// <summary>
    /// Inserts, updates and deletes of supplier types become bus commands. Lookups read the
    /// repository and map the result to view models.
    /// </summary>
    public class FornecedorTipoApplicationService : BaseApplicationService, IFornecedorTipoApplicationService
    {
        private IFornecedorTipoRepository _repository;
        private IBus _bus;
        private IMapper _mapper;
        private IDomainNotificationHandler<DomainNotification> _notifications;

        public FornecedorTipoApplicationService(IFornecedorTipoRepository repository, IMapper mapper, IBus bus, IDomainNotificationHandler<DomainNotification> notifications)
        {
            _repository = repository;
            _mapper = mapper;
            _bus = bus;
            _notifications = notifications;
        }

        public void Inserir(FornecedorTipoViewModel tipo)
        {
            _bus.SendCommand(_mapper.Map<IncluirFornecedorTipoCommand>(tipo));
        }

        public void Atualizar(FornecedorTipoViewModel tipo)
        {
            _bus.SendCommand(_mapper.Map<AtualizarFornecedorTipoCommand>(tipo));
        }

        /// <summary>
        /// Unlike the supplier service, there is no overload taking a view model, so callers pass
        /// the id.
        /// </summary>
        public void Eliminar(Guid id)
        {
            _bus.SendCommand(new EliminarFornecedorTipoCommand(id));
        }

        /// <summary>
        /// The single entity is mapped directly, with no null check here, unlike ProcurarPorId in
        /// the employee-type service.
        /// </summary>
        public FornecedorTipoViewModel RecuperarPorId(Guid id)
        {
            return _mapper.Map<FornecedorTipoViewModel>(_repository.RecuperarPorId(id));
        }

        /// <summary>
        /// The repository's result for the name is mapped as a whole into a List of view models.
        /// </summary>
        public List<FornecedorTipoViewModel> ProcurarPorNome(string nome)
        {
            return _mapper.Map<List<FornecedorTipoViewModel>>(_repository.ProcurarPorNome(nome));
        }
    }
}
