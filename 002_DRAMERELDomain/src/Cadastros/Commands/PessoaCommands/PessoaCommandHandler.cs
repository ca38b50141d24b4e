/*
 * Handles insert, update and delete commands for people. Insert and update both build a Pessoa
 * entity from the command and validate it through PessoaValida, which publishes any validation
 * errors as notifications. Only then do they hand the entity to the repository and commit, rolling
 * back when Commit returns false. Delete loads the existing record first and raises a notification
 * and returns when the Id is unknown. It also raises a notification when an employee or a company
 * references the person, then removes the record and commits.
 */
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.Cadastros.Repositories;
using DRAMEREL.Domain.Cadastros.ValueObject;
using DRAMEREL.Domain.CommandHandlers;
using DRAMEREL.Domain.Core.Bus;
using DRAMEREL.Domain.Core.Events;
using DRAMEREL.Domain.Core.Notifications;
using DRAMEREL.Domain.Interfaces;

namespace DRAMEREL.Domain.Cadastros.Commands.PessoaCommands
{
    public class PessoaCommandHandler : CommandHandler,
        IHandler<InserirPessoaCommand>,
        IHandler<AtualizarPessoaCommand>,
        IHandler<EliminarPessoaCommand>
    {
        /// <summary>
        /// The funcionario and empresa repositories are used only by the delete handler, to look
        /// for records that reference the person.
        /// </summary>
        private IPessoaRepository _pessoaRepository;
        private IFuncionarioRepository _funcionarioRepository;
        private IEmpresaRepository _empresaRepository;
        private IBus _bus;

        public PessoaCommandHandler(IPessoaRepository pessoaRepository,
            IUnitOfWork uow,
            IBus bus,
            IDomainNotificationHandler<DomainNotification> notifications,
            IFuncionarioRepository funcionarioRepository,
            IEmpresaRepository empresaRepository)
            : base(uow, bus, notifications)
        {
            _pessoaRepository = pessoaRepository;
            // Kept as a field as well as passed to the base, so the delete handler can raise
            // notifications directly.
            _bus = bus;
            _funcionarioRepository = funcionarioRepository;
            _empresaRepository = empresaRepository;
        }

        public void Handle(InserirPessoaCommand message)
        {
            // The document string is wrapped in a CPFCNPJ value object here; the entity's own
            // EhValido rules then decide whether it is valid.
            var pessoa = new Pessoa(message.Id,
                message.Nome,
                message.Apelido,
                message.DataNascimento,
                new CPFCNPJ(message.CpfCnpj),
                message.Rg,
                message.IE,
                message.Logradouro,
                message.Numero,
                message.Complemento,
                message.Bairro,
                message.CidadeId,
                message.Cep,
                message.Telefone,
                message.Celular,
                message.Fax,
                message.Email);

            // An invalid entity never reaches the repository, because PessoaValida has already
            // published the reasons.
            if (!PessoaValida(pessoa))
                return;

            _pessoaRepository.Inserir(pessoa);

            // Commit returning true ends the handler; otherwise the unit of work is rolled back.
            if (Commit())
                return;

            Rollback();
        }

        public void Handle(AtualizarPessoaCommand message)
        {
            // Builds a fresh entity from the command instead of loading the stored record, so the
            // values sent in the command are the ones passed to Atualizar.
            var pessoa = new Pessoa(
                message.Id,
                message.Nome,
                message.Apelido,
                message.DataNascimento,
                new CPFCNPJ(message.CpfCnpj),
                message.Rg,
                message.IE,
                message.Logradouro,
                message.Numero,
                message.Complemento,
                message.Bairro,
                message.CidadeId,
                message.Cep,
                message.Telefone,
                message.Celular,
                message.Fax,
                message.Email);

            if (!PessoaValida(pessoa))
                return;

            _pessoaRepository.Atualizar(pessoa);

            if (Commit())
                return;

            Rollback();
        }

        public void Handle(EliminarPessoaCommand message)
        {
            // Delete works on the stored entity, so an unknown Id is caught before the repository
            // is asked to remove anything.
            var pessoa = _pessoaRepository.RecuperarPorId(message.Id);
            if (pessoa == null)
            {
                _bus.RaiseEvent(new DomainNotification("Erro", "O código da pessoa não existe."));
                return;
            }

            // ExistePessoaId checks whether an employee record points at this person; the check
            // below does the same for companies.
            if (_funcionarioRepository.ExistePessoaId(message.Id))
            {
                _bus.RaiseEvent(new DomainNotification("Funcionario", "Não é possível eliminar a pessoa pois existe um funcionário ligado a esse cadastro."));
            }

            if (_empresaRepository.ExistePessoaId(message.Id))
            {
                _bus.RaiseEvent(new DomainNotification("Empresa", "Não é possível eliminar a pessoa pois existe uma empresa ligada a esse cadastro."));
            }

            _pessoaRepository.Eliminar(pessoa);

            if (Commit())
                return;

            Rollback();
        }

        /// <summary>
        /// Returns true when EhValido passes; otherwise it forwards the entity's ValidationResult
        /// to NotificarValidacoesErro and returns false.
        /// </summary>
        private bool PessoaValida(Pessoa pessoa)
        {
            if (pessoa.EhValido())
                return true;

            NotificarValidacoesErro(pessoa.ValidationResult);
            return false;
        }
    }
}
