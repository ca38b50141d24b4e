/*
 * Handles inserting, updating and removing supplier types. Insert and update build a new entity
 * from the command's id and name and check it through ValidarTipo. Only a valid entity is staged
 * and committed, with a rollback on a failed commit. An invalid entity pushes its errors as
 * notifications, and the repository is never touched. Removal loads the stored type, calls its
 * Eliminar method and persists it through Atualizar rather than a delete call.
 */
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.Cadastros.Repositories;
using DRAMEREL.Domain.CommandHandlers;
using DRAMEREL.Domain.Core.Bus;
using DRAMEREL.Domain.Core.Events;
using DRAMEREL.Domain.Core.Notifications;
using DRAMEREL.Domain.Interfaces;

namespace DRAMEREL.Domain.Cadastros.Commands.FornecedorTipoCommands
{
    public class FornecedorTipoCommandHandler : CommandHandler,
         IHandler<IncluirFornecedorTipoCommand>,
         IHandler<AtualizarFornecedorTipoCommand>,
         IHandler<EliminarFornecedorTipoCommand>
    {
        private IFornecedorTipoRepository _repository;

        public FornecedorTipoCommandHandler(IFornecedorTipoRepository repository, IUnitOfWork uow, IBus bus,
                      IDomainNotificationHandler<DomainNotification> notifications)
            : base(uow, bus, notifications)
        {
            _repository = repository;
        }

        public void Handle(IncluirFornecedorTipoCommand message)
        {
            // The third constructor argument is always false, in both insert and update.
            var tipo = new FornecedorTipo(message.Id, message.NomeTipo, false);

            if (!ValidarTipo(tipo)) return;

            _repository.Incluir(tipo);

            if (!Commit())
                Rollback();
        }

        /// <summary>
        /// Returns true for a valid entity. Otherwise it forwards the entity's ValidationResult to
        /// the base notifier and returns false.
        /// </summary>
        private bool ValidarTipo(FornecedorTipo tipo)
        {
            if (tipo.EhValido())
                return true;

            NotificarValidacoesErro(tipo.ValidationResult);
            return false;
        }

        public void Handle(AtualizarFornecedorTipoCommand message)
        {
            var tipo = new FornecedorTipo(message.Id, message.NomeTipo, false);

            if (!ValidarTipo(tipo)) return;

            _repository.Atualizar(tipo);

            if (!Commit())
                Rollback();
        }

        public void Handle(EliminarFornecedorTipoCommand message)
        {
            var tipo = _repository.RecuperarPorId(message.Id);
            tipo.Eliminar();

            _repository.Atualizar(tipo);

            if (!Commit())
                Rollback();
        }
    }
}
