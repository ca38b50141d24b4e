/*
 * Turns supplier writes into bus commands and answers reads from the repository. Inserts, updates,
 * deletes and merges each map or build one command, send it and return nothing, so the outcome is
 * known only through the bus and its handlers. Reads by id or by CPF/CNPJ map the domain entity to
 * FornecedorViewModel, while the text and id searches pass the repository's rows through unmapped.
 */
using AutoMapper;
using DRAMEREL.ApplicationService.Interfaces.Cadastros;
using DRAMEREL.ApplicationService.ViewModels.Cadastros;
using DRAMEREL.Domain.Cadastros.Commands.FornecedorCommands;
using DRAMEREL.Domain.Cadastros.Repositories;
using DRAMEREL.Domain.Cadastros.ValueObject;
using DRAMEREL.Domain.Core.Bus;
using DRAMEREL.Domain.Core.Notifications;
using System;
using System.Collections.Generic;

namespace DRAMEREL.ApplicationService.Services.Cadastros
{
    /// <summary>
    /// Application service for suppliers: CRUD, search and merge. The search rows come back as the
    /// repository's FornecedorBuscarCommand, as the interface declares.
    /// </summary>
    public class FornecedorApplicationService : BaseApplicationService, IFornecedorApplicationService
    {
        private IFornecedorRepository _repository;
        private IBus _bus;
        private IMapper _mapper;
        private IDomainNotificationHandler<DomainNotification> _notifications;

        public FornecedorApplicationService(IFornecedorRepository repository, IMapper mapper, IBus bus, IDomainNotificationHandler<DomainNotification> notifications)
        {
            _repository = repository;
            _mapper = mapper;
            _bus = bus;
            _notifications = notifications;
        }

        /// <summary>
        /// The view model is mapped to the insert command with explicit source and destination
        /// types; the update below does the same with its own command.
        /// </summary>
        public void Inserir(FornecedorViewModel clienteViewModel)
        {
            _bus.SendCommand(_mapper.Map<FornecedorViewModel, InserirFornecedorCommand>(clienteViewModel));
        }

        public void Atualizar(FornecedorViewModel clienteViewModel)
        {
            _bus.SendCommand(_mapper.Map<FornecedorViewModel, AtualizarFornecedorCommand>(clienteViewModel));
        }

        /// <summary>
        /// Deleting by view model reads only its Id and goes through the Guid overload, so both
        /// paths send the same command.
        /// </summary>
        public void Eliminar(FornecedorViewModel clienteViewModel)
        {
            Eliminar(clienteViewModel.Id);
        }

        public void Eliminar(Guid id)
        {
            _bus.SendCommand(new EliminarFornecedorCommand(id));
        }

        public FornecedorViewModel RecuperarPorID(Guid id)
        {
            return _mapper.Map<FornecedorViewModel>(_repository.RecuperarPorId(id));
        }

        /// <summary>
        /// The raw text is wrapped in the CPFCNPJ value object before the repository looks it up.
        /// </summary>
        public FornecedorViewModel RecuperarCpfCnpj(string cpfCnpj)
        {
            return _mapper.Map<FornecedorViewModel>(_repository.RecuperarPorCpfCnpj(new CPFCNPJ(cpfCnpj)));
        }

        /// <summary>
        /// The repository's rows are returned as given, with no ToList and no mapping to view
        /// models.
        /// </summary>
        public IEnumerable<FornecedorBuscarCommand> ProcurarPorTexto(string texto)
        {
            return _repository.ProcurarPorTexto(texto);
        }

        public FornecedorBuscarCommand ProcurarPorId(Guid id)
        {
            return _repository.ProcurarPorId(id);
        }

        /// <summary>
        /// Merging suppliers is done entirely by the command sent on the bus.
        /// </summary>
        public void Unificar(FornecedorUnificacaoViewModel unificacao)
        {
            _bus.SendCommand(_mapper.Map<UnificarFornecedorCommand>(unificacao));
        }
    }
}
