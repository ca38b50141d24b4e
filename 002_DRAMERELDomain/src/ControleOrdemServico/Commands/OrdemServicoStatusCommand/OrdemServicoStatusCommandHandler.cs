/*
 * Persists service-order status definitions for three commands. Insert builds a new
 * OrdemServicoStatus from the command and adds it. Update builds one from the same fields and
 * hands it to the repository's Atualizar. Delete loads the stored record and flags it as
 * eliminated instead of removing it. Each handler ends with Commit and calls Rollback when Commit
 * returns false; the unit of work, bus and notifications are passed to the CommandHandler base.
 */
using DRAMEREL.Domain.CommandHandlers;
using DRAMEREL.Domain.ControleOrdemServico.Entities;
using DRAMEREL.Domain.ControleOrdemServico.Repositorires;
using DRAMEREL.Domain.Core.Bus;
using DRAMEREL.Domain.Core.Events;
using DRAMEREL.Domain.Core.Notifications;
using DRAMEREL.Domain.Global.Repositories;
using DRAMEREL.Domain.Interfaces;

namespace DRAMEREL.Domain.ControleOrdemServico.Commands.OrdemServicoStatusCommand
{
    public class OrdemServicoStatusCommandHandler : CommandHandler,
        IHandler<InserirOrdemServicoStatusCommand>,
        IHandler<AtualizarOrdemServicoStatusCommand>,
        IHandler<EliminarOrdemServicoStatusCommand>
    {
        private readonly IOrdemServicoStatusRepository _ordemServicoStatusRepository;

        public OrdemServicoStatusCommandHandler(
            IOrdemServicoStatusRepository ordemServicoStatusRepository,
            IUnitOfWork uow,
            IBus bus,
            IDomainNotificationHandler<DomainNotification> notifications) : base(uow, bus, notifications)
        {
            _ordemServicoStatusRepository = ordemServicoStatusRepository;
        }

        public void Handle(EliminarOrdemServicoStatusCommand message)
        {
            // The result is used without a null check, so the id is expected to exist.
            var ordemServicoStatus = _ordemServicoStatusRepository.ObterPorId(message.Id);
            // Soft delete: the row is kept and only Eliminado turns true before the record is
            // written back through Atualizar.
            ordemServicoStatus.Eliminar();

            _ordemServicoStatusRepository.Atualizar(ordemServicoStatus);

            if (!Commit())
                Rollback();
        }

        public void Handle(AtualizarOrdemServicoStatusCommand message)
        {
            // No stored record is read here. Every field comes from the command, and Eliminado is
            // false on this object because the constructor never sets it.
            var ordemServicoStatus = new OrdemServicoStatus(message.Id, message.Descricao, message.Status, message.TempoMedio, message.CorStatus);

            _ordemServicoStatusRepository.Atualizar(ordemServicoStatus);

            if (!Commit())
                Rollback();

        }

        public void Handle(InserirOrdemServicoStatusCommand message)
        {
            var ordemServicoStatus = new OrdemServicoStatus(message.Id, message.Descricao, message.Status, message.TempoMedio, message.CorStatus);

            _ordemServicoStatusRepository.Inserir(ordemServicoStatus);

            if (!Commit())
                Rollback();
        }
    }
}
