/*
 * Manages the suppliers a company keeps confidential. Inserts and deletes go out as bus commands:
 * insert maps the whole view model to its command, while delete needs only the id. Reads come from
 * the repository mapped to FornecedorConfidencialViewModel; the listing is scoped to a company
 * through the login cache, but the lookup by id is not.
 */
using AutoMapper;
using DRAMEREL.ApplicationService.Interfaces.Cadastros;
using DRAMEREL.ApplicationService.ViewModels.Cadastros;
using DRAMEREL.Domain.Autenticacao;
using DRAMEREL.Domain.Cadastros.Commands.FornecedorConfidencialCommand;
using DRAMEREL.Domain.Cadastros.Repositories;
using DRAMEREL.Domain.Core.Bus;
using DRAMEREL.Domain.Core.Notifications;
using System;
using System.Collections.Generic;

namespace DRAMEREL.ApplicationService.Services.Cadastros
{
    /// <summary>
    /// Application service for the suppliers a company keeps confidential. The full listing is
    /// the logged-in company's, as the purchase and manifest services read it.
    /// </summary>
    public class FornecedorConfidencialApplicationService : BaseApplicationService, IFornecedorConfidencialApplicationService
    {
        private IFornecedorConfidencialRepository _repository;
        private IBus _bus;
        private IMapper _mapper;
        private IDomainNotificationHandler<DomainNotification> _notifications;

        public FornecedorConfidencialApplicationService(IFornecedorConfidencialRepository repository, IMapper mapper, IBus bus, IDomainNotificationHandler<DomainNotification> notifications)
        {
            _repository = repository;
            _mapper = mapper;
            _bus = bus;
            _notifications = notifications;
        }

        public void Inserir(FornecedorConfidencialViewModel fornecedorConfidencialViewModel)
        {
            _bus.SendCommand(_mapper.Map<InserirFornecedorConfidencialCommand>(fornecedorConfidencialViewModel));
        }

        public void Eliminar(Guid id)
        {
            _bus.SendCommand(new EliminarFornecedorConfidencialCommand(id));
        }

        /// <summary>
        /// LoginCache.Empresa is read at call time, so it must be set before this runs, or reading
        /// Empresa.Id throws. The repository's whole list is then mapped at once into a new list of
        /// view models.
        /// </summary>
        public List<FornecedorConfidencialViewModel> RecuperarTodos()
        {
            return _mapper.Map<List<FornecedorConfidencialViewModel>>(_repository.RecuperarTodosPorEmpresaId(LoginCache.Empresa.Id));
        }

        public FornecedorConfidencialViewModel RecuperarPorId(Guid id)
        {
            return _mapper.Map<FornecedorConfidencialViewModel>(_repository.RecuperarPorId(id));
        }
    }
}
