/*
 * Handles inserting, updating and removing doctors, each stored with a person record under the
 * same id. Insert looks the person up by CPF/CNPJ: a stored match is updated under its own id,
 * otherwise a new person is inserted. Update writes both records under the person id sent in the
 * command. Writes are staged only after both entities validate, then committed once, with a
 * rollback when the commit fails. Removal loads the doctor, calls Eliminar and saves it through
 * Atualizar.
 */
using DRAMEREL.Domain.Cadastros.ValueObject;
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.Cadastros.Repositories;
using DRAMEREL.Domain.CommandHandlers;
using DRAMEREL.Domain.Core.Bus;
using DRAMEREL.Domain.Core.Events;
using DRAMEREL.Domain.Core.Notifications;
using DRAMEREL.Domain.Interfaces;

namespace DRAMEREL.Domain.Cadastros.Commands.MedicoCommand
{
    public class MedicoCommandHandler : CommandHandler,
         IHandler<InserirMedicoCommand>,
         IHandler<AtualizarMedicoCommand>,
         IHandler<EliminarMedicoCommand>
    {
        private IMedicoRepository _repository;
        private IPessoaRepository _pessoaRepository;
        private IBus _bus;

        public MedicoCommandHandler(IMedicoRepository repository, IPessoaRepository pessoaRepository, IUnitOfWork uow, IBus bus, IDomainNotificationHandler<DomainNotification> notifications)
            : base(uow, bus, notifications)
        {
            _repository = repository;
            _pessoaRepository = pessoaRepository;
            _bus = bus;
        }

        public void Handle(InserirMedicoCommand message)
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
                    // A person stored with this document counts as existing; the stored id is
                    // adopted and the person is updated below. Example: sent id A, stored id B
                    // gives pessoaId B and pessoaExistente true.
                    pessoaExistente = true;
                    pessoaId = pessoaPorDocumento.Id;
                }
            }

            var pessoa = new Pessoa(pessoaId, message.Pessoa.Nome, message.Pessoa.Apelido, message.Pessoa.DataNascimento,
                new CPFCNPJ(message.Pessoa.CpfCnpj), message.Pessoa.Rg, message.Pessoa.IE, message.Pessoa.Logradouro, message.Pessoa.Numero, message.Pessoa.Complemento, message.Pessoa.Bairro,
                message.Pessoa.CidadeId, message.Pessoa.Cep, message.Pessoa.Telefone, message.Pessoa.Celular, message.Pessoa.Fax, message.Pessoa.Email);
            // The doctor reuses pessoaId for its first two ids. The last argument is always false,
            // here and in update.
            var Medico = new Medico(pessoaId, pessoaId, message.CRM, message.Observacao, false);

            // The single | evaluates both validations, so person and doctor errors are all
            // notified even when the first check fails.
            if (!PessoaValida(pessoa) | !MedicoValido(Medico))
                return;

            // The person write is staged before the doctor insert, and one Commit covers both.
            if (pessoaExistente)
                _pessoaRepository.Atualizar(pessoa);
            else
                _pessoaRepository.Inserir(pessoa);

            _repository.Inserir(Medico);

            if (!Commit())
                Rollback();

          
        }

        public void Handle(AtualizarMedicoCommand message)
        {
            var pessoa = new Pessoa(message.Pessoa.Id, message.Pessoa.Nome, message.Pessoa.Apelido, message.Pessoa.DataNascimento,
                new CPFCNPJ(message.Pessoa.CpfCnpj), message.Pessoa.Rg, message.Pessoa.IE, message.Pessoa.Logradouro, message.Pessoa.Numero, message.Pessoa.Complemento, message.Pessoa.Bairro,
                message.Pessoa.CidadeId, message.Pessoa.Cep, message.Pessoa.Telefone, message.Pessoa.Celular, message.Pessoa.Fax, message.Pessoa.Email);
            // This path does no document lookup, so the sent person id must match the stored
            // record.
            var Medico = new Medico(message.Pessoa.Id, message.Pessoa.Id, message.CRM, message.Observacao, false);

            if (!PessoaValida(pessoa) | !MedicoValido(Medico))
                return;

            _pessoaRepository.Atualizar(pessoa);
            _repository.Atualizar(Medico);
            if (!Commit())
                Rollback();

            
        }

        public void Handle(EliminarMedicoCommand message)
        {
            // Removal marks the doctor through Eliminar and persists it with Atualizar. The change
            // is then committed, or rolled back if the commit fails.
            var Medico = _repository.RecuperarPorID(message.Id);
            Medico.Eliminar();

            _repository.Atualizar(Medico);
            if (!Commit())
                Rollback();
        }

        /// <summary>
        /// Returns true for a valid person. Otherwise its ValidationResult is notified through the
        /// base handler and false is returned.
        /// </summary>
        private bool PessoaValida(Pessoa pessoa)
        {
            if (pessoa.EhValido())
                return true;

            NotificarValidacoesErro(pessoa.ValidationResult);
            return false;
        }
        /// <summary>
        /// Runs the same check for the doctor entity.
        /// </summary>
        private bool MedicoValido(Medico Medico)
        {
            if (Medico.EhValido())
                return true;

            NotificarValidacoesErro(Medico.ValidationResult);
            return false;
        }

    }
}
