/*
 * Handles four supplier commands: insert, update, delete and merge. Insert and update build a
 * Pessoa and a Fornecedor from the command and run both validations so every error is reported.
 * They then write through the repositories and raise an event only when Commit succeeds. Insert
 * reuses a stored Pessoa whose CPF/CNPJ matches, updating it instead of adding another. Merge
 * calls UnificarPessoa on the purchase repository and, when the two suppliers have different
 * people, on the financial repository as well. It then deletes the discarded supplier and its
 * Pessoa, and rolls back if the commit fails.
 */
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.Cadastros.Events.FornecedorEvents;
using DRAMEREL.Domain.Cadastros.Repositories;
using DRAMEREL.Domain.Cadastros.ValueObject;
using DRAMEREL.Domain.CommandHandlers;
using DRAMEREL.Domain.Core.Bus;
using DRAMEREL.Domain.Core.Commands;
using DRAMEREL.Domain.Core.Events;
using DRAMEREL.Domain.Core.Notifications;
using DRAMEREL.Domain.ControleCompra.Repositories;
using DRAMEREL.Domain.Interfaces;
using DRAMEREL.Domain.Valores.Repositories;
using System;

namespace DRAMEREL.Domain.Cadastros.Commands.FornecedorCommands
{
    public class FornecedorCommandHandler : CommandHandler, IHandler<InserirFornecedorCommand>, IHandler<AtualizarFornecedorCommand>, IHandler<EliminarFornecedorCommand>, IHandler<UnificarFornecedorCommand>
    {
        IFornecedorRepository _repository;
        IPessoaRepository _pessoaRepository;
        /// <summary>
        /// This is the same bus handed to the base class. It is kept here to raise events and the
        /// merge notification directly.
        /// </summary>
        IBus _bus;
        IFinanceiroRepository _financeiroRepository;
        ICompraRepository _compraRepository;

        public FornecedorCommandHandler(ICompraRepository compraRepository, IFinanceiroRepository financeiroRepository, IPessoaRepository pessoaRepository, IFornecedorRepository repository, IUnitOfWork uow, IBus bus, IDomainNotificationHandler<DomainNotification> notifications)
            : base(uow, bus, notifications)
        {
            _repository = repository;
            _pessoaRepository = pessoaRepository;
            _bus = bus;
            _financeiroRepository = financeiroRepository;
            _compraRepository = compraRepository;
        }

        public void Handle(InserirFornecedorCommand message)
        {
            // Starts as the id sent in the command and is replaced below when a Pessoa with the
            // same CPF/CNPJ is already stored.
            var pessoaId = message.Pessoa.Id;

            var verificarCpfCnpj = false;

            if (!string.IsNullOrEmpty(message.Pessoa.CpfCnpj))
            {
                var pessoa = _pessoaRepository.RecuperarPorCpfCnpj(new CPFCNPJ(message.Pessoa.CpfCnpj));

                if (pessoa != null)
                {
                    verificarCpfCnpj = true;
                    pessoaId = pessoa.Id;
                }
            }

            var pessoa_ = new Pessoa(pessoaId, message.Pessoa.Nome, message.Pessoa.Apelido, message.Pessoa.DataNascimento, new CPFCNPJ(message.Pessoa.CpfCnpj), message.Pessoa.Rg, message.Pessoa.IE, message.Pessoa.Logradouro, message.Pessoa.Numero, message.Pessoa.Complemento, message.Pessoa.Bairro, message.Pessoa.CidadeId, message.Pessoa.Cep, message.Pessoa.Telefone, message.Pessoa.Celular, message.Pessoa.Fax, message.Pessoa.Email);
            // The supplier points at pessoaId, which may be an existing person's id rather than
            // message.Pessoa.Id, and a new supplier always starts not eliminated.
            var fornecedor = new Fornecedor(message.Id, pessoaId, message.Observacao, message.FornecedorTipoId, false);

            // The single | evaluates both checks, so Pessoa errors and Fornecedor errors are both
            // notified; with || an invalid Pessoa would hide the Fornecedor errors.
            if (!PessoaValida(pessoa_) | !FornecedorValido(fornecedor))
                return;

            // Example: if the CPF/CNPJ already belongs to stored person X, pessoa_ carries X's id
            // and overwrites X's data. An empty or unknown CPF/CNPJ inserts a new Pessoa with the
            // command's id.
            if (verificarCpfCnpj)
                _pessoaRepository.Atualizar(pessoa_);
            else
                _pessoaRepository.Inserir(pessoa_);

            _repository.Inserir(fornecedor);

            // The event is raised only when Commit returns true. Its two empty strings are fixed
            // arguments, not values taken from pessoa_.
            if (Commit())
            {
                _bus.RaiseEvent(new FornecedorInseridoEvent(pessoa_.Nome, pessoa_.Logradouro, pessoa_.Numero, pessoa_.Complemento, "", "", pessoa_.Cep, pessoa_.Email, pessoa_.Celular));
            }
        }

        public void Handle(AtualizarFornecedorCommand message)
        {
            // The stored supplier is loaded only to carry over its Eliminado flag. It is
            // dereferenced without a null check, so message.Id must name an existing supplier.
            var fornecedor = _repository.RecuperarPorId(message.Id);
            var pessoa = new Pessoa(message.Pessoa.Id, message.Pessoa.Nome, message.Pessoa.Apelido, message.Pessoa.DataNascimento, new CPFCNPJ(message.Pessoa.CpfCnpj), message.Pessoa.Rg, message.Pessoa.IE, message.Pessoa.Logradouro, message.Pessoa.Numero, message.Pessoa.Complemento, message.Pessoa.Bairro, message.Pessoa.CidadeId, message.Pessoa.Cep, message.Pessoa.Telefone, message.Pessoa.Celular, message.Pessoa.Fax, message.Pessoa.Email);
            // Uses message.Pessoa.Id rather than the stored supplier's person, so the command
            // decides which Pessoa the supplier links to.
            var fornecedor_ = new Fornecedor(message.Id, message.Pessoa.Id, message.Observacao, message.FornecedorTipoId, fornecedor.Eliminado);

            if (!PessoaValida(pessoa) | !FornecedorValido(fornecedor_))
                return;

            // Unlike insert, there is no CPF/CNPJ lookup here, and the Pessoa is updated in place.
            _pessoaRepository.Atualizar(pessoa);
            _repository.Atualizar(fornecedor_);

            if (Commit())
            {
                _bus.RaiseEvent(new FornecedorAtualizadoEvent(pessoa.Nome, pessoa.Logradouro, pessoa.Numero, pessoa.Complemento, "", "", pessoa.Cep, pessoa.Email, pessoa.Celular));
            }
        }

        /// <summary>
        /// Deletes by id with no validation step and raises the event only after a successful
        /// commit.
        /// </summary>
        public void Handle(EliminarFornecedorCommand message)
        {
            _repository.Eliminar(message.Id);

            if (Commit())
                _bus.RaiseEvent(new FornecedorEliminadoEvent());
        }

        /// <summary>
        /// On failure it notifies the entity's ValidationResult and returns false, leaving the
        /// caller to stop before any write.
        /// </summary>
        bool PessoaValida(Pessoa pessoa)
        {
            if (pessoa.EhValido())
                return true;

            NotificarValidacoesErro(pessoa.ValidationResult);
            return false;
        }

        /// <summary>
        /// Same pattern as PessoaValida, applied to the supplier's own rules.
        /// </summary>
        bool FornecedorValido(Fornecedor fornecedor)
        {
            if (fornecedor.EhValido())
                return true;

            NotificarValidacoesErro(fornecedor.ValidationResult);
            return false;
        }

        /// <summary>
        /// Unlike the other handlers, no event is raised on success. Example: when suppliers A and
        /// B share Pessoa P, purchases still go through UnificarPessoa(P, P). Financial records and
        /// P itself are left alone, and only B is deleted.
        /// </summary>
        public void Handle(UnificarFornecedorCommand message)
        {
            // O fornecedor correto não deve ser igual ao fornecedor que deve ser eliminado
            if (!ValidarUnificacao(message.CorretoFornecedorId, message.EliminarFornecedorId))
                return;

            // Recupera os dois fornecedores
            var fornecedorCorreto = _repository.RecuperarPorId(message.CorretoFornecedorId);
            // Neither loaded supplier is null-checked, and both have their Pessoa read next, so
            // both ids must exist.
            var fornecedorEliminar = _repository.RecuperarPorId(message.EliminarFornecedorId);

            // Atualiza as compras do fornecedor
            _compraRepository.UnificarPessoa(fornecedorCorreto.Pessoa.Id, fornecedorEliminar.Pessoa.Id);

            // Atualiza os financeiros do fornecedor
            if (fornecedorCorreto.Pessoa.Id != fornecedorEliminar.Pessoa.Id)
                _financeiroRepository.UnificarPessoa(fornecedorCorreto.Pessoa.Id, fornecedorEliminar.Pessoa.Id);

            // Elimina o fornecedor antigo
            _repository.Eliminar(fornecedorEliminar.Id);

            // Elimina os dados da outra pessoa
            if (fornecedorCorreto.Pessoa.Id != fornecedorEliminar.Pessoa.Id)
                _pessoaRepository.Eliminar(fornecedorEliminar.Pessoa.Id);

            // Confirma as alterações
            if (!Commit())
                Rollback();
        }

        /// <summary>
        /// Reports the clash through the bus as a DomainNotification keyed on CorretoFornecedorId,
        /// not through NotificarValidacoesErro. Example: the same Guid for both ids returns false,
        /// and the merge stops before any repository is called.
        /// </summary>
        bool ValidarUnificacao(Guid corretoFornecedorId, Guid eliminarFornecedorId)
        {
            if (corretoFornecedorId == eliminarFornecedorId)
            {
                _bus.RaiseEvent(new DomainNotification("CorretoFornecedorId", "O fornecedor certo não pode ser igual ao fornecedor errado!"));
                return false;
            }

            return true;
        }
    }
}
