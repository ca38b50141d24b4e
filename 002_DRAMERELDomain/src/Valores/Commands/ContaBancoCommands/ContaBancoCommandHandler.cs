/*
 * Turns bank account commands into repository calls inside a unit of work. Insert and update each
 * build a ContaBanco entity from the command and validate it. When the entity is invalid they stop
 * with error notifications before the repository is touched. Delete loads the entity by id and
 * removes it with no validation step. Each path then calls Commit and, when Commit returns false,
 * calls Rollback.
 */
using DRAMEREL.Domain.CommandHandlers;
using DRAMEREL.Domain.Core.Bus;
using DRAMEREL.Domain.Core.Events;
using DRAMEREL.Domain.Core.Notifications;
using DRAMEREL.Domain.Interfaces;
using DRAMEREL.Domain.Valores.Entities;
using DRAMEREL.Domain.Valores.Repositories;

namespace DRAMEREL.Domain.Valores.Commands.ContaBancoCommands
{
    public class ContaBancoCommandHandler : CommandHandler,
        IHandler<InserirContaBancoCommand>,
        IHandler<AtualizarContaBancoCommand>,
        IHandler<EliminarContaBancoCommand>
    {
        private IContaBancoRepository _contaBancoRepository;

        public ContaBancoCommandHandler(IContaBancoRepository contaBancoRepository,
                                   IUnitOfWork uow,
                                   IBus bus,
                                   IDomainNotificationHandler<DomainNotification> notifications)
            : base(uow, bus, notifications)
        {
            _contaBancoRepository = contaBancoRepository;
        }

        public void Handle(InserirContaBancoCommand message)
        {
            // The entity constructor takes EmpresaId before the active flag, the reverse of the
            // command's order. The active flag is fixed to true here, so a new account starts
            // active whatever Ativo the command carried.
            var ContaBanco = new ContaBanco(message.Id, message.ContaBancoTabelaId, message.NumeroConta, message.Agencia,
                                       message.Cedente, message.Cnpj, message.EmpresaId, true, message.CodigoTef);

            if (!ValidarContaBanco(ContaBanco))
                return;

            _contaBancoRepository.Incluir(ContaBanco);

            if (!Commit())
                Rollback();
        }

        public void Handle(AtualizarContaBancoCommand message)
        {
            // Takes Ativo from the command; the update writes every field from the command.
            var contaBanco = new ContaBanco(message.Id, message.ContaBancoTabelaId, message.NumeroConta, message.Agencia,
                                       message.Cedente, message.Cnpj, message.EmpresaId, message.Ativo, message.CodigoTef);

            if (!ValidarContaBanco(contaBanco))
                return;

            _contaBancoRepository.Atualizar(contaBanco);

            if (!Commit())
                Rollback();
        }

        public void Handle(EliminarContaBancoCommand message)
        {
            // The account is looked up first because Eliminar takes the entity rather than its id.
            var contaBanco = _contaBancoRepository.RecuperarPorId(message.Id);
            _contaBancoRepository.Eliminar(contaBanco);

            if (!Commit())
                Rollback();

        }

        /// <summary>
        /// Returns true when the entity validates. Otherwise it forwards the entity's
        /// ValidationResult to the notification mechanism and returns false, so the caller skips
        /// persistence.
        /// </summary>
        private bool ValidarContaBanco(ContaBanco contaBanco)
        {
            if (contaBanco.EhValido()) return true;

            NotificarValidacoesErro(contaBanco.ValidationResult);
            return false;
        }
    }
}
