/*
 * Maps account group commands onto repository calls inside a unit of work and announces each
 * successful change on the bus. Insert and update build a ContaGrupo entity from the command and
 * validate it. When validation fails they return with error notifications before the repository is
 * touched. Delete passes only the id. An event is raised only after Commit returns true; on a
 * false result nothing else happens here, so there is no event and no Rollback call.
 */
using DRAMEREL.Domain.CommandHandlers;
using DRAMEREL.Domain.Core.Bus;
using DRAMEREL.Domain.Core.Events;
using DRAMEREL.Domain.Core.Notifications;
using DRAMEREL.Domain.Interfaces;
using DRAMEREL.Domain.Valores.Entities;
using DRAMEREL.Domain.Valores.Events.ContaGrupoEvents;
using DRAMEREL.Domain.Valores.Repositories;

namespace DRAMEREL.Domain.Valores.Commands.ContaGrupoCommands
{
    public class ContaGrupoCommandHandler : CommandHandler,
        IHandler<InserirContaGrupoCommand>,
        IHandler<AtualizarContaGrupoCommand>,
        IHandler<EliminarContaGrupoCommand>
    {
        private IContaGrupoRepository _repository;
        /// <summary>
        /// Kept alongside the copy passed to the base so this class can raise events itself.
        /// </summary>
        private IBus _bus;

        public ContaGrupoCommandHandler(IContaGrupoRepository repository,
                                   IUnitOfWork uow,
                                   IBus bus,
                                   IDomainNotificationHandler<DomainNotification> notifications)
            : base(uow, bus, notifications)
        {
            _repository = repository;
            _bus = bus;
        }

        public void Handle(InserirContaGrupoCommand message)
        {
            var conta = new ContaGrupo(
            message.Id,
            message.NomeGrupo,
            message.TipoOperacao,
            message.ContaContabil,
            message.Ativo,
            message.ContaGrupoPaiId,
            message.TipoGrupo,
            message.Ordem,
            message.TipoContabil,
            message.Nivel,
            message.VisualizaMovimento);

            if (!ContaGrupoValido(conta))
                return;

            _repository.Inserir(conta);

            // The event carries no data, so listeners learn only that some group was inserted.
            if (Commit())
                _bus.RaiseEvent(new ContaGrupoInseridoEvent());
        }

        public void Handle(AtualizarContaGrupoCommand message)
        {
            var conta = new ContaGrupo(
            message.Id,
            message.NomeGrupo,
            message.TipoOperacao,
            message.ContaContabil,
            message.Ativo,
            message.ContaGrupoPaiId,
            message.TipoGrupo,
            message.Ordem,
            message.TipoContabil,
            message.Nivel,
            message.VisualizaMovimento);

            if (!ContaGrupoValido(conta))
                return;

            _repository.Atualizar(conta);

            if (Commit())
                _bus.RaiseEvent(new ContaGrupoAtualizadoEvent());
        }

        public void Handle(EliminarContaGrupoCommand message)
        {
            // No entity is loaded or validated; the repository removes the group by id.
            _repository.Eliminar(message.Id);

            if (Commit())
                _bus.RaiseEvent(new ContaGrupoEliminadoEvent());
        }

        /// <summary>
        /// On failure the entity's ValidationResult goes to the notification handler, and false
        /// tells the caller to skip persistence.
        /// </summary>
        private bool ContaGrupoValido(ContaGrupo contaGrupo)
        {
            if (contaGrupo.EhValido())
                return true;

            NotificarValidacoesErro(contaGrupo.ValidationResult);
            return false;
        }
    }
}
