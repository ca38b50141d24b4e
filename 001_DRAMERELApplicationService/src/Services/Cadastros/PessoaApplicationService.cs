/*
 * Sends inserts, updates and deletes of people to the bus as commands and answers lookups from the
 * repository, mapping what it returns into view models. Deleting by view model funnels into the
 * Guid overload, so both paths send the same EliminarPessoaCommand. Searches come back as
 * PessoaBuscarViewModel, whether by free text, by the person's id or by a customer id.
 */
using AutoMapper;
using Include.Core.Helper;
using DRAMEREL.ApplicationService.Interfaces.Cadastros;
using DRAMEREL.ApplicationService.ViewModels.Cadastros;
using DRAMEREL.Domain.Cadastros.Commands.PessoaCommands;
using DRAMEREL.Domain.Cadastros.Repositories;
using DRAMEREL.Domain.Cadastros.ValueObject;
using DRAMEREL.Domain.Core.Bus;
using DRAMEREL.Domain.Core.Notifications;
using System;
using System.Collections.Generic;

namespace DRAMEREL.ApplicationService.Services.Cadastros
{
    /// <summary>
    /// Application service for people, the record behind customers, suppliers and staff. Writes
    /// become bus commands; lookups read the repository and map the result to view models.
    /// </summary>
    public class PessoaApplicationService : BaseApplicationService, IPessoaApplicationService
    {
        private IPessoaRepository _repository;
        private IBus _bus;
        private IMapper _mapper;
        private IDomainNotificationHandler<DomainNotification> _notifications;

        public PessoaApplicationService(IPessoaRepository repository, IMapper mapper, IBus bus, IDomainNotificationHandler<DomainNotification> notifications)
        {
            _repository = repository;
            _mapper = mapper;
            _bus = bus;
            _notifications = notifications;
        }

        public void Inserir(PessoaViewModel pessoa)
        {
            _bus.SendCommand(_mapper.Map<InserirPessoaCommand>(pessoa));
        }

        public void Atualizar(PessoaViewModel pessoa)
        {
            _bus.SendCommand(_mapper.Map<AtualizarPessoaCommand>(pessoa));
        }

        public void Eliminar(PessoaViewModel pessoa)
        {
            Eliminar(pessoa.Id);
        }

        public void Eliminar(Guid id)
        {
            _bus.SendCommand(new EliminarPessoaCommand(id));
        }

        public PessoaViewModel RecuperarPorId(Guid id)
        {
            return _mapper.Map<PessoaViewModel>(_repository.RecuperarPorId(id));
        }

        public PessoaViewModel RecuperarCpfCnpj(string cpfCnpj)
        {
            // The raw text becomes a CPFCNPJ value object before the repository lookup.
            return _mapper.Map<PessoaViewModel>(_repository.RecuperarPorCpfCnpj(new CPFCNPJ(cpfCnpj)));
        }

        /// <summary>
        /// All-digit text is a tax ID; anything else is a name search, as for customers.
        /// </summary>
        public IEnumerable<PessoaBuscarViewModel> ProcurarPorTexto(string texto)
        {
            // For example "12345678901" takes the tax-ID branch and "Maria" goes to the name
            // search. This branch passes the plain string to the repository, unlike
            // RecuperarCpfCnpj, which wraps it in a CPFCNPJ first.
            if (Strings.IsNumeric(texto, false))
                return _mapper.Map<List<PessoaBuscarViewModel>>(_repository.ProcurarPorCpfCnpj(texto));

            return _mapper.Map<List<PessoaBuscarViewModel>>(_repository.ProcurarPorTexto(texto));
        }

        public PessoaBuscarViewModel ProcurarPorId(Guid id)
        {
            return _mapper.Map<PessoaBuscarViewModel>(_repository.ProcurarPorId(id));
        }

        public PessoaBuscarViewModel ProcurarPorClienteId(Guid clienteId)
        {
            // The key is a customer's id rather than the person's own id. The result is the same
            // kind of search view model that ProcurarPorId returns.
            return _mapper.Map<PessoaBuscarViewModel>(_repository.ProcurarPorClienteId(clienteId));
        }
    }
}
