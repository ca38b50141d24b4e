/*
 * Employee-type register service. Insert, update and delete each send one command on the bus and
 * return nothing. The id lookup comes in two shapes: RecuperarPorId returns a single mapped view
 * model, while ProcurarPorId wraps the same repository call in a list of zero or one item. The
 * name search maps the repository's RecuperarPorNomeTipo result into a list.
 */
using AutoMapper;
using DRAMEREL.ApplicationService.Interfaces.Cadastros;
using DRAMEREL.ApplicationService.ViewModels.Cadastros;
using DRAMEREL.Domain.Cadastros.Commands.FuncionarioTipoCommands;
using DRAMEREL.Domain.Cadastros.Repositories;
using DRAMEREL.Domain.Core.Bus;
using DRAMEREL.Domain.Core.Notifications;
using System;
using System.Collections.Generic;

namespace DRAMEREL.ApplicationService.Services.Cadastros
{
    /// <summary>
    /// Inserts, updates and deactivations of employee types become bus commands. Lookups read the
    /// repository and map the result to view models.
    /// </summary>
    public class FuncionarioTipoApplicationService : BaseApplicationService, IFuncionarioTipoApplicationService
    {
        private IFuncionarioTipoRepository _repository;
        private IBus _bus;
        private IMapper _mapper;
        private IDomainNotificationHandler<DomainNotification> _notifications;

        public FuncionarioTipoApplicationService(IFuncionarioTipoRepository repository, IMapper mapper, IBus bus, IDomainNotificationHandler<DomainNotification> notifications)
        {
            _repository = repository;
            _mapper = mapper;
            _bus = bus;
            _notifications = notifications;
        }

        public void Inserir(FuncionarioTipoViewModel tipo)
        {
            _bus.SendCommand(_mapper.Map<InserirFuncionarioTipoCommand>(tipo));
        }

        public void Atualizar(FuncionarioTipoViewModel tipo)
        {
            _bus.SendCommand(_mapper.Map<AtualizarFuncionarioTipoCommand>(tipo));
        }

        public void Eliminar(Guid id)
        {
            _bus.SendCommand(new EliminarFuncionarioTipoCommand(id));
        }

        public FuncionarioTipoViewModel RecuperarPorId(Guid id)
        {
            return _mapper.Map<FuncionarioTipoViewModel>(_repository.RecuperarPorId(id));
        }

        /// <summary>
        /// The type with this id as a one-item list; empty when no type has it.
        /// </summary>
        public List<FuncionarioTipoViewModel> ProcurarPorId(Guid id)
        {
            // This is the same repository call RecuperarPorId makes, so both methods agree on
            // which type an id finds.
            var tipo = _repository.RecuperarPorId(id);

            // The null test picks the result: no match gives a new empty list, a match gives a
            // list of exactly one mapped view model, so callers can check Count instead of testing
            // for null.
            if (tipo is null)
                return new List<FuncionarioTipoViewModel>();

            return new List<FuncionarioTipoViewModel> { _mapper.Map<FuncionarioTipoViewModel>(tipo) };
        }

        /// <summary>
        /// The service's ProcurarPorNomeTipo calls the repository's RecuperarPorNomeTipo, and the
        /// whole result is mapped into a list at once.
        /// </summary>
        public List<FuncionarioTipoViewModel> ProcurarPorNomeTipo(string nomeTipo)
        {
            return _mapper.Map<List<FuncionarioTipoViewModel>>(_repository.RecuperarPorNomeTipo(nomeTipo));
        }
    }
}
