/*
 * Employee register service. Writes map view models onto insert and update commands, or build a
 * delete command from an id, and send them on the bus without returning anything. Reads go to the
 * repository, mapping the entity to FuncionarioViewModel by id or by CPF/CNPJ, and return search
 * rows as the repository's FuncionarioBuscarCommand.
 */
using AutoMapper;
using DRAMEREL.ApplicationService.Interfaces.Cadastros;
using DRAMEREL.ApplicationService.ViewModels.Cadastros;
using DRAMEREL.Domain.Cadastros.Commands.FuncionarioCommand;
using DRAMEREL.Domain.Cadastros.Repositories;
using DRAMEREL.Domain.Cadastros.ValueObject;
using DRAMEREL.Domain.Core.Bus;
using DRAMEREL.Domain.Core.Notifications;
using System;
using System.Collections.Generic;

namespace DRAMEREL.ApplicationService.Services.Cadastros
{
    /// <summary>
    /// Application service for employees. The handler keys the employee by its person's id, so an
    /// inserted employee is read back by Pessoa.Id.
    /// </summary>
    public class FuncionarioApplicationService : BaseApplicationService, IFuncionarioApplicationService
    {
        private IFuncionarioRepository _repository;
        private IBus _bus;
        private IMapper _mapper;
        private IDomainNotificationHandler<DomainNotification> _notifications;

        public FuncionarioApplicationService(IFuncionarioRepository repository, IMapper mapper, IBus bus, IDomainNotificationHandler<DomainNotification> notifications)
        {
            _repository = repository;
            _mapper = mapper;
            _bus = bus;
            _notifications = notifications;
        }

        /// <summary>
        /// Mapping builds InserirFuncionarioCommand from the whole view model; the update below
        /// does the same with AtualizarFuncionarioCommand.
        /// </summary>
        public void Inserir(FuncionarioViewModel clienteViewModel)
        {
            _bus.SendCommand(_mapper.Map<InserirFuncionarioCommand>(clienteViewModel));
        }

        public void Atualizar(FuncionarioViewModel clienteViewModel)
        {
            _bus.SendCommand(_mapper.Map<AtualizarFuncionarioCommand>(clienteViewModel));
        }

        /// <summary>
        /// The view-model overload reads only Id and forwards to the Guid overload, so one command
        /// type serves both.
        /// </summary>
        public void Eliminar(FuncionarioViewModel clienteViewModel)
        {
            Eliminar(clienteViewModel.Id);
        }

        public void Eliminar(Guid id)
        {
            _bus.SendCommand(new EliminarFuncionarioCommand(id));
        }

        public FuncionarioViewModel RecuperarPorID(Guid id)
        {
            return _mapper.Map<FuncionarioViewModel>(_repository.RecuperarPorID(id));
        }

        /// <summary>
        /// The text is first wrapped in the CPFCNPJ value object, the form the repository lookup
        /// takes.
        /// </summary>
        public FuncionarioViewModel RecuperarCpfCnpj(string cpfCnpj)
        {
            return _mapper.Map<FuncionarioViewModel>(_repository.RecuperarPorCpfCnpj(new CPFCNPJ(cpfCnpj)));
        }

        /// <summary>
        /// Search results pass through exactly as the repository returns them, without mapping to
        /// view models.
        /// </summary>
        public IEnumerable<FuncionarioBuscarCommand> ProcurarPorTexto(string texto)
        {
            return _repository.ProcurarPorTexto(texto);
        }

        public FuncionarioBuscarCommand ProcurarPorId(Guid id)
        {
            return _repository.ProcurarPorID(id);
        }
    }
}
