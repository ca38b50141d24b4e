/*
 * Handles four client commands: insert, update, delete and merge. Insert and update build Pessoa
 * and Cliente entities from the command, validate both and stage changes through the repositories.
 * They then call Commit from the CommandHandler base and raise an event on the bus only when that
 * commit returns true. The two validation helpers turn entity errors into notifications. Merging
 * moves linked records from the removed client to the kept one, deletes the removed client, and
 * calls Rollback if the commit fails.
 */
using System;
using System.Linq;
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.Cadastros.Events.ClienteEvents;
using DRAMEREL.Domain.Cadastros.Repositories;
using FluentValidation;
using DRAMEREL.Domain.ControleCompra.Repositories;
using DRAMEREL.Domain.Core.Bus;
using DRAMEREL.Domain.Core.Events;
using DRAMEREL.Domain.Core.Notifications;
using DRAMEREL.Domain.CommandHandlers;
using DRAMEREL.Domain.Interfaces;
using DRAMEREL.Domain.Pedido.Repositories;
using DRAMEREL.Domain.Valores.Repositories;

namespace DRAMEREL.Domain.Cadastros.Commands.ClienteCommands
{
    /// <summary>
    /// One instance serves all four client commands, so it holds every repository those flows use.
    /// </summary>
    public class ClienteCommandHandler : CommandHandler, IHandler<InserirClienteCommand>, IHandler<AtualizarClienteCommand>, IHandler<EliminarClienteCommand>, IHandler<UnificarClienteCommand>
    {
        private IClienteRepository _repository;
        private IPessoaRepository _pessoaRepository;
        private IBus _bus;
        /// <summary>
        /// _vendaRepository, _financeiroRepository, _compraRepository and _funcionarioRepository
        /// are read only by the Unificar handler.
        /// </summary>
        private IVendaRepository _vendaRepository;
        private IFinanceiroRepository _financeiroRepository;
        private ICompraRepository _compraRepository;
        private readonly IFuncionarioRepository _funcionarioRepository;

        /// <summary>
        /// The unit of work, bus and notification handler go to the base class; the bus is also
        /// kept in _bus to raise events and notifications directly.
        /// </summary>
        public ClienteCommandHandler(ICompraRepository compraRepository, IFinanceiroRepository financeiroRepository, IVendaRepository vendaRepository, IPessoaRepository pessoaRepository, IClienteRepository repository,
            IUnitOfWork uow, IBus bus, IDomainNotificationHandler<DomainNotification> notifications, IFuncionarioRepository funcionarioRepository )
            : base(uow, bus, notifications)
        {
            _vendaRepository = vendaRepository;
            _financeiroRepository = financeiroRepository;
            _pessoaRepository = pessoaRepository;
            _repository = repository;
            _compraRepository = compraRepository;
            _bus = bus;
            _funcionarioRepository = funcionarioRepository;
        }

        /// <summary>
        /// Creates a client and its Pessoa, reusing a stored Pessoa when one with the same CPF/CNPJ
        /// already exists.
        /// </summary>
        public void Handle(InserirClienteCommand message)
        {
            // Starts from the Pessoa id sent in the command; it is replaced below when a match by
            // document is found.
            Guid pessoaId = message.Pessoa.Id;
            bool pessoaJaExiste = false;
            // With a null or empty CPF/CNPJ no lookup runs, so the Pessoa is always inserted as
            // new.
            if(!String.IsNullOrEmpty(message.Pessoa.CpfCnpj))
            {
                Pessoa pessoa = _pessoaRepository.RecuperarPorCpfCnpj(new ValueObject.CPFCNPJ(message.Pessoa.CpfCnpj));
                if (pessoa != null)
                {
                    pessoaJaExiste = true;
                    // Reusing the stored id turns the Pessoa below into an update of that record
                    // rather than a second row for the same document. The Cliente still keeps
                    // message.Id, so in this case its own id and its PessoaId differ.
                    pessoaId = pessoa.Id;
                }
            }
            var pessoaEntidade = new Pessoa(pessoaId, message.Pessoa.Nome, message.Pessoa.Apelido, message.Pessoa.DataNascimento, new ValueObject.CPFCNPJ(message.Pessoa.CpfCnpj), message.Pessoa.Rg,
                message.Pessoa.IE, message.Pessoa.Logradouro, message.Pessoa.Numero, message.Pessoa.Complemento, message.Pessoa.Bairro, 
                message.Pessoa.CidadeId, message.Pessoa.Cep, message.Pessoa.Telefone, message.Pessoa.Celular, message.Pessoa.Fax, message.Pessoa.Email);
            // The argument that the update flow fills from clienteOriginal.Eliminado is fixed to
            // false here, so a new client never starts as removed.
            var clienteEntidade = new Cliente(message.Id,
                pessoaId,
                message.LimiteCredito,
                message.Bloqueado,
                message.FormaFechamento,
                message.DiaFechamento,
                message.Observacao,
                message.DataCadastro,
                message.BloquearAtraso,
                false,
                message.VenderPrecoCusto,
                message.NaoCobrarJuros,
                message.IndicacaoMarketingId,
                message.ClienteTipoId,
                message.EstadoCivil,
                message.AvisoCobranca,
                message.AvisoVenda,
                message.CobrancaLogradouro,
                message.CobrancaNumero,
                message.CobrancaComplemento,
                message.CobrancaBairro,
                message.CobrancaCidade,
                message.CobrancaUf,
                message.CobrancaCep,
                message.Trabalho,
                message.TrabalhoCargo,
                message.TrabalhoTelefone,
                message.TrabalhoDataAdmissao,
                message.TrabalhoLogradouro,
                message.TrabalhoNumero,
                message.TrabalhoComplemento,
                message.TrabalhoBairro,
                message.TrabalhoCidade,
                message.TrabalhoUF,
                message.TrabalhoCep,
                message.TrabalhoSalario,
                message.ConjugeNome,
                message.ConjugeCpf,
                message.ConjugeRg,
                message.ConjugeDataNascimento,
                message.ConjugeTrabalho,
                message.ConjugeTrabalhoTelefone,
                message.ConjugeTrabalhoCargo,
                message.ConjugeTrabalhoDataAdmissao,
                message.ConjugeTrabalhoLogradouro,
                message.ConjugeTrabalhoNumero,
                message.ConjugeTrabalhoComplemento,
                message.ConjugeTrabalhoBairro,
                message.ConjugeTrabalhoCidade,
                message.ConjugeTrabalhoUF,
                message.ConjugeTrabalhoCep,
                message.ConjugeTrabalhoSalario,
                message.FiliacaoPai,
                message.FiliacaoMae,
                message.FiliacaoTelefone,
                message.FiliacaoLogradouro,
                message.FiliacaoNumero,
                message.FiliacaoComplemento,
                message.FiliacaoBairro,
                message.FiliacaoCidade,
                message.FiliacaoUF,
                message.FiliacaoCep,
                message.FiscalNaturezaId,
                message.DescontoPadrao);

            // Child items get the new client's id as owner and are only attached to the entity;
            // insert makes no separate repository calls for them.
            message.ReferenciasComerciais.ForEach(x => clienteEntidade.ReferenciasComerciais.Add(new ReferenciaComercial(x.Id, clienteEntidade.Id, x.NomeReferencia)));
            message.Autorizados.ForEach(x => clienteEntidade.Autorizados.Add(new ClienteAutorizado(x.Id, clienteEntidade.Id, x.NomeAutorizado)));

            // The single | evaluates both checks, so errors from Pessoa and Cliente are all
            // notified before returning without saving anything.
            if (!PessoaValida(pessoaEntidade) | !ClienteValido(clienteEntidade))
            {
                return;
            }

            // Update or insert the Pessoa depending on the CPF/CNPJ match found above.
            if (pessoaJaExiste)
            {
                _pessoaRepository.Atualizar(pessoaEntidade);
            }
            else
            {
                _pessoaRepository.Inserir(pessoaEntidade);
            }

            _repository.Inserir(clienteEntidade);

            // The event is raised only when Commit returns true. It carries the Pessoa's name,
            // address parts, CEP, e-mail and mobile, with two empty strings between complement and
            // CEP.
            if (Commit())
            {
                _bus.RaiseEvent(new ClienteInseridoEvent(pessoaEntidade.Nome, pessoaEntidade.Logradouro, pessoaEntidade.Numero, pessoaEntidade.Complemento, "", "", pessoaEntidade.Cep, pessoaEntidade.Email, pessoaEntidade.Celular));
            }
        }

        /// <summary>
        /// Replaces a client's data and Pessoa, and syncs its autorizados and commercial references
        /// with the lists in the command.
        /// </summary>
        public void Handle(AtualizarClienteCommand message)
        {
            // Loaded only to carry over the stored Eliminado flag; the result is dereferenced with
            // no null check, so message.Id must belong to an existing client.
            var clienteOriginal = _repository.RecuperarPorId(message.Id);

            var pessoaEntidade = new Pessoa(message.Pessoa.Id, message.Pessoa.Nome, message.Pessoa.Apelido, message.Pessoa.DataNascimento, new ValueObject.CPFCNPJ(message.Pessoa.CpfCnpj), message.Pessoa.Rg,
                message.Pessoa.IE, message.Pessoa.Logradouro, message.Pessoa.Numero, message.Pessoa.Complemento, message.Pessoa.Bairro,
                message.Pessoa.CidadeId, message.Pessoa.Cep, message.Pessoa.Telefone, message.Pessoa.Celular, message.Pessoa.Fax, message.Pessoa.Email);
            // Unlike insert, the Pessoa id comes straight from the command and no CPF/CNPJ lookup
            // is done.
            var clienteEntidade = new Cliente(message.Id,
                message.Pessoa.Id,
                message.LimiteCredito,
                message.Bloqueado,
                message.FormaFechamento,
                message.DiaFechamento,
                message.Observacao,
                message.DataCadastro,
                message.BloquearAtraso,
                clienteOriginal.Eliminado,
                message.VenderPrecoCusto,
                message.NaoCobrarJuros,
                message.IndicacaoMarketingId,
                message.ClienteTipoId,
                message.EstadoCivil,
                message.AvisoCobranca,
                message.AvisoVenda,
                message.CobrancaLogradouro,
                message.CobrancaNumero,
                message.CobrancaComplemento,
                message.CobrancaBairro,
                message.CobrancaCidade,
                message.CobrancaUf,
                message.CobrancaCep,
                message.Trabalho,
                message.TrabalhoCargo,
                message.TrabalhoTelefone,
                message.TrabalhoDataAdmissao,
                message.TrabalhoLogradouro,
                message.TrabalhoNumero,
                message.TrabalhoComplemento,
                message.TrabalhoBairro,
                message.TrabalhoCidade,
                message.TrabalhoUF,
                message.TrabalhoCep,
                message.TrabalhoSalario,
                message.ConjugeNome,
                message.ConjugeCpf,
                message.ConjugeRg,
                message.ConjugeDataNascimento,
                message.ConjugeTrabalho,
                message.ConjugeTrabalhoTelefone,
                message.ConjugeTrabalhoCargo,
                message.ConjugeTrabalhoDataAdmissao,
                message.ConjugeTrabalhoLogradouro,
                message.ConjugeTrabalhoNumero,
                message.ConjugeTrabalhoComplemento,
                message.ConjugeTrabalhoBairro,
                message.ConjugeTrabalhoCidade,
                message.ConjugeTrabalhoUF,
                message.ConjugeTrabalhoCep,
                message.ConjugeTrabalhoSalario,
                message.FiliacaoPai,
                message.FiliacaoMae,
                message.FiliacaoTelefone,
                message.FiliacaoLogradouro,
                message.FiliacaoNumero,
                message.FiliacaoComplemento,
                message.FiliacaoBairro,
                message.FiliacaoCidade,
                message.FiliacaoUF,
                message.FiliacaoCep,
                message.FiscalNaturezaId,
                message.DescontoPadrao);


            // Both validations run before any child rows are touched, so an invalid command
            // changes nothing.
            if (!PessoaValida(pessoaEntidade) | !ClienteValido(clienteEntidade))
            {
                return;
            }

            // Child rows are diffed by Id against what is stored: ids only in the command are
            // inserted, ids in both are updated, and ids only stored are removed. Example: stored
            // {A, B} and command {B, C} gives insert C, update B, remove A.
            var autorizadosOriginal = _repository.RecuperarAutorizadosPorClienteId(clienteEntidade.Id);

            var autorizadosInserir = message.Autorizados.Where(x => !autorizadosOriginal.Select(a => a.Id).ToList().Contains(x.Id)).ToList();
            var autorizadosAtualizar = message.Autorizados.Where(x => autorizadosOriginal.Select(a => a.Id).ToList().Contains(x.Id)).ToList();
            var autorizadosEliminar = autorizadosOriginal.Where(x => !message.Autorizados.Select(a => a.Id).Contains(x.Id)).ToList();

            autorizadosInserir.ForEach(x => _repository.InserirAutorizado(new ClienteAutorizado(x.Id, clienteEntidade.Id, x.NomeAutorizado)));
            autorizadosAtualizar.ForEach(x => _repository.AtualizarAutorizado(new ClienteAutorizado(x.Id, clienteEntidade.Id, x.NomeAutorizado)));
            autorizadosEliminar.ForEach(x => _repository.EliminarAutorizado(x));

            // Commercial references follow the same three-way diff by Id.
            var referenciasOriginal = _repository.RecuperarReferenciasComerciaisPorClienteId(clienteEntidade.Id);

            var referenciasInserir = message.ReferenciasComerciais.Where(x => !referenciasOriginal.Select(a => a.Id).ToList().Contains(x.Id)).ToList();
            var referenciasAtualizar = message.ReferenciasComerciais.Where(x => referenciasOriginal.Select(a => a.Id).ToList().Contains(x.Id)).ToList();
            var referenciasEliminar = referenciasOriginal.Where(x => !message.ReferenciasComerciais.Select(a => a.Id).Contains(x.Id)).ToList();

            referenciasInserir.ForEach(x => _repository.InserirReferenciaComercial(new ReferenciaComercial(x.Id, clienteEntidade.Id, x.NomeReferencia)));
            referenciasAtualizar.ForEach(x => _repository.AtualizarReferenciaComercial(new ReferenciaComercial(x.Id, clienteEntidade.Id, x.NomeReferencia)));
            referenciasEliminar.ForEach(x => _repository.EliminarReferenciaComercial(x));

            // The full lists are also placed on the entity passed to Atualizar below, on top of
            // the per-item repository calls above.
            message.ReferenciasComerciais.ForEach(x => clienteEntidade.ReferenciasComerciais.Add(new ReferenciaComercial(x.Id, clienteEntidade.Id, x.NomeReferencia)));
            message.Autorizados.ForEach(x => clienteEntidade.Autorizados.Add(new ClienteAutorizado(x.Id, clienteEntidade.Id, x.NomeAutorizado)));

            // The Pessoa is always updated here, never inserted, so its id must already exist.
            _pessoaRepository.Atualizar(pessoaEntidade);

            _repository.Atualizar(clienteEntidade);

            // Event only after a successful commit, with the same fields as on insert.
            if (Commit())
            {
                _bus.RaiseEvent(new ClienteAtualizadoEvent(pessoaEntidade.Nome, pessoaEntidade.Logradouro, pessoaEntidade.Numero, pessoaEntidade.Complemento, "", "", pessoaEntidade.Cep, pessoaEntidade.Email, pessoaEntidade.Celular));
            }
        }

        /// <summary>
        /// Removes by id with no validation or existence check, and raises an event carrying no
        /// data once the commit succeeds.
        /// </summary>
        public void Handle(EliminarClienteCommand message)
        {
            _repository.Eliminar(message.Id);

            if (Commit())
            {
                _bus.RaiseEvent(new ClienteEliminadoEvent());
            }
        }

        /// <summary>
        /// Returns true when the Pessoa passes its own validation; otherwise forwards its
        /// ValidationResult through NotificarValidacoesErro and returns false. ClienteValido below
        /// does the same for a Cliente.
        /// </summary>
        private bool PessoaValida(Pessoa pessoa)
        {
            if (pessoa.EhValido())
                return true;

            NotificarValidacoesErro(pessoa.ValidationResult);

            return false;
        }

        private bool ClienteValido(Cliente cliente)
        {
            if (cliente.EhValido())
                return true;

            NotificarValidacoesErro(cliente.ValidationResult);

            return false;
        }

        /// <summary>
        /// Merges client EliminarClienteId into CorretoClienteId: it moves linked records, then
        /// deletes the removed client. No event is raised.
        /// </summary>
        public void Handle(UnificarClienteCommand message)
        {
            if (!ValidarUnificacao(message.CorretoClienteId, message.EliminarClienteId)) return;

            // Both results are dereferenced through .Pessoa.Id, so both ids must exist and have a
            // Pessoa.
            Cliente corretoCliente = _repository.RecuperarPorId(message.CorretoClienteId);
            Cliente eliminarCliente = _repository.RecuperarPorId(message.EliminarClienteId);

            // Purchases are moved by Pessoa id and sales by Cliente id; both calls run even when
            // the two clients share one Pessoa.
            _compraRepository.UnificarPessoa(corretoCliente.Pessoa.Id, eliminarCliente.Pessoa.Id);
            _vendaRepository.UnificarCliente(message.CorretoClienteId, message.EliminarClienteId);
            // Financial and employee records are merged by Pessoa id, so they move only when the
            // two clients point at different Pessoa rows.
            if (corretoCliente.Pessoa.Id != eliminarCliente.Pessoa.Id)
            {
                _financeiroRepository.UnificarPessoa(corretoCliente.Pessoa.Id, eliminarCliente.Pessoa.Id);
                _funcionarioRepository.Unificar(corretoCliente.Pessoa.Id, eliminarCliente.Pessoa.Id);
            }
            // The removed client is deleted in every case, but its Pessoa only when it differs
            // from the kept client's Pessoa. Example: both on Pessoa P keeps P; on P1 and P2, P2
            // is deleted after its records move to P1.
            _repository.EliminarCliente(eliminarCliente);
            if (corretoCliente.Pessoa.Id != eliminarCliente.Pessoa.Id)
            {
                _pessoaRepository.Eliminar(eliminarCliente.Pessoa);
            }

            // A failed commit calls Rollback so the staged merge steps are discarded together.
            if (!Commit())
            {
                Rollback();
            }
        }

        /// <summary>
        /// Rejects the merge with a DomainNotification on the bus when the client to remove is
        /// Guid.Empty, which the message calls the consumer client, or when both ids are equal.
        /// Only the removed id is compared with Guid.Empty.
        /// </summary>
        private bool ValidarUnificacao(Guid corretoClienteId, Guid eliminarClienteId)
        {
            if (eliminarClienteId == Guid.Empty)
            {
                _bus.RaiseEvent(new DomainNotification("EliminarClienteId", "Não é possível unificar o cliente consumidor!"));
                return false;
            }

            if (corretoClienteId == eliminarClienteId)
            {
                _bus.RaiseEvent(new DomainNotification("CorretoClienteId", "O cliente certo não pode ser igual ao cliente errado!"));
                return false;
            }

            return true;
        }
    }
}
