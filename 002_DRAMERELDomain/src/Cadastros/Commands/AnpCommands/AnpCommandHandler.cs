/*
 * Handles insert, update and delete of Anp records through IAnpRepository. Insert and update build
 * a new Anp from the command's code and description and pass it straight to the repository without
 * an entity validation step. Delete looks the record up by code first. Each path calls Commit and
 * then Rollback when Commit returns false. No events are raised.
 */
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.Cadastros.Repositories;
using DRAMEREL.Domain.CommandHandlers;
using DRAMEREL.Domain.Core.Bus;
using DRAMEREL.Domain.Core.Events;
using DRAMEREL.Domain.Core.Notifications;
using DRAMEREL.Domain.Interfaces;

namespace DRAMEREL.Domain.Cadastros.Commands.AnpCommands
{
    public class AnpCommandHandler : CommandHandler,
                                                IHandler<InserirAnpCommand>,
                                                IHandler<AtualizarAnpCommand>,
                                                IHandler<EliminarAnpCommand>
    {
        private readonly IAnpRepository _anpRepository;
        private readonly IBus _bus;

        public AnpCommandHandler(IAnpRepository anpRepository, IUnitOfWork uow, IBus bus, IDomainNotificationHandler<DomainNotification> notifications)
            : base(uow, bus, notifications)
        {
            _anpRepository = anpRepository;
            _bus = bus;
        }

        public void Handle(InserirAnpCommand message)
        {
            // A new entity is built from the command values, and no EhValido check runs before
            // Inserir.
            var anp = new Anp(message.CodigoAnp, message.Descricao);

            _anpRepository.Inserir(anp);

            if (!Commit())
                Rollback();
        }

        public void Handle(AtualizarAnpCommand message)
        {
            // Builds a new Anp instead of loading one, so Atualizar receives only the code and
            // description from the message.
            var anp = new Anp(message.CodigoAnp, message.Descricao);

            _anpRepository.Atualizar(anp);

            if (!Commit())
                Rollback();
        }

        public void Handle(EliminarAnpCommand message)
        {
            // The record is found by its ANP code, which is the only value the delete command
            // carries.
            var anp = _anpRepository.RecuperarPorCodigoAnp(message.CodigoAnp);

            _anpRepository.Eliminar(anp);

            if (!Commit())
                Rollback();
        }
    }
}
