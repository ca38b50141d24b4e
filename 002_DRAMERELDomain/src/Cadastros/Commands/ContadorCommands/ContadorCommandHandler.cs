/*
 * Creates, updates and deletes a Contador together with its Pessoa and its links to companies,
 * finishing each command with one Commit. Insert and update share one path. First a stored Pessoa
 * is looked up by CPF/CNPJ, then the Contador is built with that Pessoa attached and validated.
 * Only then are the Pessoa, the Contador and each ContadorEmpresa link written. A validation
 * failure is reported through NotificarValidacoesErro and ends the command before any repository
 * write, and a Commit that returns false is followed by Rollback.
 */
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.Cadastros.Repositories;
using DRAMEREL.Domain.Cadastros.ValueObject;
using DRAMEREL.Domain.CommandHandlers;
using DRAMEREL.Domain.Core.Bus;
using DRAMEREL.Domain.Core.Events;
using DRAMEREL.Domain.Core.Notifications;
using DRAMEREL.Domain.Interfaces;

namespace DRAMEREL.Domain.Cadastros.Commands.ContadorCommands
{
    public class ContadorCommandHandler : CommandHandler, IHandler<InserirContadorCommand>,
        IHandler<AtualizarContadorCommand>, IHandler<EliminarContadorCommand>
    {
        private IContadorRepository _contadorRepository;
        private IPessoaRepository _pessoaRepository;
        private IBus _bus;

        public ContadorCommandHandler(IPessoaRepository pessoaRepository, IContadorRepository contadorRepository, IUnitOfWork uow, IBus bus,
            IDomainNotificationHandler<DomainNotification> notifications) : base(uow, bus, notifications)
        {
            _pessoaRepository = pessoaRepository;
            _contadorRepository = contadorRepository;
            _bus = bus;
        }

        public void Handle(InserirContadorCommand message)
        {
            // Starts from the Pessoa Id sent in the command and is replaced below when a Pessoa
            // with the same CPF/CNPJ is already stored, so one document is not inserted as a
            // second Pessoa.
            var pessoaId = message.Pessoa.Id;

            var pessoa = _pessoaRepository.RecuperarPorCpfCnpj(new CPFCNPJ(message.Pessoa.CpfCnpj));
            var pessoaJaExiste = pessoa != null;
            if (pessoaJaExiste)
            {
                pessoaId = pessoa.Id;
            }

            // The Pessoa object is rebuilt entirely from the command, so on the update branch the
            // stored Pessoa receives the command's values under the resolved Id.
            var newContador = new Contador(message.Id, pessoaId, message.Cnpj, message.Crc);
            var novaPessoa = new Pessoa(pessoaId, message.Pessoa.Nome, message.Pessoa.Apelido, message.Pessoa.DataNascimento,
                new CPFCNPJ(message.Pessoa.CpfCnpj), message.Pessoa.Rg, message.Pessoa.IE, message.Pessoa.Logradouro, message.Pessoa.Numero,
                message.Pessoa.Complemento, message.Pessoa.Bairro, message.Pessoa.CidadeId, message.Pessoa.Cep, message.Pessoa.Telefone,
                message.Pessoa.Celular, message.Pessoa.Fax, message.Pessoa.Email);

            newContador.Pessoa = novaPessoa;

            // Checked before any repository call, so an invalid Contador leaves no Pessoa,
            // Contador or link written and nothing to commit.
            if (!ValidarContador(newContador)) return;

            // For example, a command whose CPF/CNPJ matches a stored Pessoa updates that Pessoa
            // under its stored Id, even when message.Pessoa.Id differed.
            if (pessoaJaExiste)
                _pessoaRepository.Atualizar(newContador.Pessoa);
            else
                _pessoaRepository.Inserir(newContador.Pessoa);

            _contadorRepository.Inserir(newContador);

            // ContadorEmpresas is not set by the command constructor, so the caller must assign it
            // first; an empty list writes no links. The lookup is by EmpresaId alone: if a link
            // for that company exists, AtualizarEmpresa is called with a link naming this
            // Contador, otherwise a new link is inserted.
            foreach (var contadorEmpresa in message.ContadorEmpresas)
            {
                if (_contadorRepository.RecuperarContadorEmpresaPorEmpresaId(contadorEmpresa.EmpresaId) == null)
                {
                    _contadorRepository.InserirEmpresa(new ContadorEmpresa(contadorEmpresa.EmpresaId, newContador.Id));
                }
                else
                {
                    _contadorRepository.AtualizarEmpresa(new ContadorEmpresa(contadorEmpresa.EmpresaId, newContador.Id));
                }
            }

            if (!Commit())
                Rollback();
        }

        /// <summary>
        /// Same steps as the insert handler except that the Contador is written with Atualizar; the
        /// Pessoa is still inserted when no Pessoa with its CPF/CNPJ is found.
        /// </summary>
        public void Handle(AtualizarContadorCommand message)
        {
            var pessoa = _pessoaRepository.RecuperarPorCpfCnpj(new CPFCNPJ(message.Pessoa.CpfCnpj));
            var pessoaJaExiste = pessoa != null;

            var pessoaId = message.Pessoa.Id;

            if (pessoa != null)
            {
                pessoaId = pessoa.Id;
            }

            var updateContador = new Contador(message.Id, pessoaId, message.Cnpj, message.Crc);
            var novaPessoa = new Pessoa(pessoaId, message.Pessoa.Nome, message.Pessoa.Apelido, message.Pessoa.DataNascimento,
                new CPFCNPJ(message.Pessoa.CpfCnpj), message.Pessoa.Rg, message.Pessoa.IE, message.Pessoa.Logradouro, message.Pessoa.Numero,
                message.Pessoa.Complemento, message.Pessoa.Bairro, message.Pessoa.CidadeId, message.Pessoa.Cep, message.Pessoa.Telefone,
                message.Pessoa.Celular, message.Pessoa.Fax, message.Pessoa.Email);
            updateContador.Pessoa = novaPessoa;

            if (!ValidarContador(updateContador)) return;

            if (pessoaJaExiste)
                _pessoaRepository.Atualizar(updateContador.Pessoa);
            else
                _pessoaRepository.Inserir(updateContador.Pessoa);

            _contadorRepository.Atualizar(updateContador);

            // This loop only inserts or updates links; it deletes none.
            foreach (var contadorEmpresa in message.ContadorEmpresas)
            {
                if (_contadorRepository.RecuperarContadorEmpresaPorEmpresaId(contadorEmpresa.EmpresaId) == null)
                {
                    _contadorRepository.InserirEmpresa(new ContadorEmpresa(contadorEmpresa.EmpresaId, updateContador.Id));
                }
                else
                {
                    _contadorRepository.AtualizarEmpresa(new ContadorEmpresa(contadorEmpresa.EmpresaId, updateContador.Id));
                }
            }

            if (!Commit())
                Rollback();
        }

        /// <summary>
        /// Loads the Contador by Id and hands it to Eliminar with no validation step, making no
        /// separate call for its Pessoa or company links.
        /// </summary>
        public void Handle(EliminarContadorCommand message)
        {
            var contador = _contadorRepository.RecuperarPorId(message.Id);

            _contadorRepository.Eliminar(contador);

            if (!Commit())
                Rollback();
        }

        /// <summary>
        /// Returns true for a valid Contador; otherwise forwards its ValidationResult to
        /// NotificarValidacoesErro and returns false so the caller stops.
        /// </summary>
        private bool ValidarContador(Contador contador)
        {
            if (contador.EhValido()) return true;

            NotificarValidacoesErro(contador.ValidationResult);
            return false;
        }
    }
}
