/*
 * Handles inserting, updating and removing employees, each stored alongside a person record that
 * shares its id. Insert first looks the person up by CPF/CNPJ, so a stored person is updated
 * rather than inserted a second time. Update writes both records under the person id sent in the
 * command. Both paths validate the two entities and stage writes only when both pass. A successful
 * commit raises an inserted, updated or removed event on the bus.
 */
using DRAMEREL.Domain.Cadastros.ValueObject;
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.Cadastros.Repositories;
using DRAMEREL.Domain.Cadastros.Events.FuncionarioEvents;
using DRAMEREL.Domain.CommandHandlers;
using DRAMEREL.Domain.Core.Bus;
using DRAMEREL.Domain.Core.Events;
using DRAMEREL.Domain.Core.Notifications;
using DRAMEREL.Domain.Interfaces;

namespace DRAMEREL.Domain.Cadastros.Commands.FuncionarioCommand
{
    public class FuncionarioCommandHandler : CommandHandler,
         IHandler<InserirFuncionarioCommand>,
         IHandler<AtualizarFuncionarioCommand>,
         IHandler<EliminarFuncionarioCommand>
    {
        private IFuncionarioRepository _repository;
        private IPessoaRepository _pessoaRepository;
        private IBus _bus;

        public FuncionarioCommandHandler(IFuncionarioRepository repository, IPessoaRepository pessoaRepository, IUnitOfWork uow, IBus bus, IDomainNotificationHandler<DomainNotification> notifications)
            : base(uow, bus, notifications)
        {
            _repository = repository;
            _pessoaRepository = pessoaRepository;
            _bus = bus;
        }

        public void Handle(InserirFuncionarioCommand message)
        {
            // Starts as the person id sent in the command. A blank CPF/CNPJ skips the lookup and
            // keeps this id.
            var pessoaId = message.Pessoa.Id;
            var pessoaExistente = false;

            if (!string.IsNullOrEmpty(message.Pessoa.CpfCnpj))
            {
                var pessoaPorDocumento = _pessoaRepository.RecuperarPorCpfCnpj(new CPFCNPJ(message.Pessoa.CpfCnpj));
                if (pessoaPorDocumento != null)
                {
                    // A stored person with this document is reused under its stored id and updated.
                    // Example: sent id A, stored id B gives update with id B.
                    pessoaExistente = true;
                    pessoaId = pessoaPorDocumento.Id;
                }
            }

            var pessoa = new Pessoa(pessoaId, message.Pessoa.Nome, message.Pessoa.Apelido, message.Pessoa.DataNascimento,
                new CPFCNPJ(message.Pessoa.CpfCnpj), message.Pessoa.Rg, message.Pessoa.IE, message.Pessoa.Logradouro, message.Pessoa.Numero, message.Pessoa.Complemento, message.Pessoa.Bairro,
                message.Pessoa.CidadeId, message.Pessoa.Cep, message.Pessoa.Telefone, message.Pessoa.Celular, message.Pessoa.Fax, message.Pessoa.Email);
            // The employee receives pessoaId for both of its first two ids, which ties it to the
            // person record.
            var funcionario = new Funcionario(pessoaId, pessoaId, message.NumeroCartao, message.DataAdmissao, message.NumeroPis, message.Salario, message.Observacao, message.FuncionarioTipoId);

            // The non-short-circuit | runs both validations, so the errors of the person and of
            // the employee are all notified in one pass, not only the first failure.
            if (!PessoaValida(pessoa) | !FuncionarioValido(funcionario))
                return;

            // The person write is staged before the employee insert, and the single Commit below
            // covers both.
            if (pessoaExistente)
                _pessoaRepository.Atualizar(pessoa);
            else
                _pessoaRepository.Inserir(pessoa);

            _repository.Inserir(funcionario);

            // The inserted event is raised only when the commit succeeds.
            if (Commit())
                _bus.RaiseEvent(new FuncionarioInseridoEvent());
        }

        public void Handle(AtualizarFuncionarioCommand message)
        {
            // Unlike insert, this path does no CPF/CNPJ lookup: the person is updated under the id
            // sent in the command.
            var pessoa = new Pessoa(message.Pessoa.Id, message.Pessoa.Nome, message.Pessoa.Apelido, message.Pessoa.DataNascimento,
                new CPFCNPJ(message.Pessoa.CpfCnpj), message.Pessoa.Rg, message.Pessoa.IE, message.Pessoa.Logradouro, message.Pessoa.Numero, message.Pessoa.Complemento, message.Pessoa.Bairro,
                message.Pessoa.CidadeId, message.Pessoa.Cep, message.Pessoa.Telefone, message.Pessoa.Celular, message.Pessoa.Fax, message.Pessoa.Email);
            var funcionario = new Funcionario(message.Pessoa.Id, message.Pessoa.Id, message.NumeroCartao, message.DataAdmissao, message.NumeroPis, message.Salario, message.Observacao, message.FuncionarioTipoId);

            if (!PessoaValida(pessoa) | !FuncionarioValido(funcionario))
                return;

            _pessoaRepository.Atualizar(pessoa);
            _repository.Atualizar(funcionario);
            if (Commit())
                _bus.RaiseEvent(new FuncionarioAtualizadoEvent());
        }

        public void Handle(EliminarFuncionarioCommand message)
        {
            // Removal marks the employee through Eliminar and saves it with Atualizar. The removed
            // event follows only a successful commit.
            var funcionario = _repository.RecuperarPorID(message.Id);
            funcionario.Eliminar();

            _repository.Atualizar(funcionario);
            if (Commit())
                _bus.RaiseEvent(new FuncionarioEliminadoEvent());
        }

        /// <summary>
        /// Returns true for a valid person. Otherwise it forwards the person's ValidationResult to
        /// the base notifier and returns false.
        /// </summary>
        private bool PessoaValida(Pessoa pessoa)
        {
            if (pessoa.EhValido())
                return true;

            NotificarValidacoesErro(pessoa.ValidationResult);
            return false;
        }
        /// <summary>
        /// Runs the same check for the employee entity.
        /// </summary>
        private bool FuncionarioValido(Funcionario funcionario)
        {
            if (funcionario.EhValido())
                return true;

            NotificarValidacoesErro(funcionario.ValidationResult);
            return false;
        }

    }
}
