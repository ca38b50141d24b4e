/*
 * Handles insert, update and delete commands for report layouts. Insert and update build a
 * LayoutRelatorio from the command fields and check it with the entity's own rules. An invalid
 * layout has its failures passed to the base handler as notifications, and nothing is written.
 * Delete looks the layout up by id and removes it without validation. Every write ends with a
 * commit, and a failed commit is rolled back.
 */
using DRAMEREL.Domain.CommandHandlers;
using DRAMEREL.Domain.Configuracao.Entities;
using DRAMEREL.Domain.Configuracao.Repositories;
using DRAMEREL.Domain.Core.Bus;
using DRAMEREL.Domain.Core.Events;
using DRAMEREL.Domain.Core.Notifications;
using DRAMEREL.Domain.Interfaces;

namespace DRAMEREL.Domain.Configuracao.Commands.LayoutRelatorioCommands
{
    public class LayoutRelatorioCommandHandler : CommandHandler, IHandler<InserirLayoutRelatorioCommand>,
        IHandler<AtualizarLayoutRelatorioCommand>, IHandler<EliminarLayoutRelatorioCommand>
    {
        ILayoutRelatorioRepository _layoutRelatorioRepository;
        public LayoutRelatorioCommandHandler(ILayoutRelatorioRepository layoutRelatorioRepository, IUnitOfWork uow, IBus bus, IDomainNotificationHandler<DomainNotification> notifications) : base(uow, bus, notifications)
        {
            _layoutRelatorioRepository = layoutRelatorioRepository;
        }

        public void Handle(InserirLayoutRelatorioCommand message)
        {
            var layout = new LayoutRelatorio(message.Id, message.Tipo, message.Descricao, message.REPX);

            if (!ValidarLayout(layout))
                return;

            _layoutRelatorioRepository.Inserir(layout);

            if (!Commit())
                Rollback();
        }

        /// <summary>
        /// Returns true for a valid layout. Otherwise it forwards the ValidationResult failures to
        /// NotificarValidacoesErro, so the caller can stop before touching the repository.
        /// </summary>
        private bool ValidarLayout(LayoutRelatorio layout)
        {
            if (layout.EhValido())
                return true;

            NotificarValidacoesErro(layout.ValidationResult);

            return false;
        }

        public void Handle(AtualizarLayoutRelatorioCommand message)
        {
            var layout = new LayoutRelatorio(message.Id, message.Tipo, message.Descricao, message.REPX);

            if (!ValidarLayout(layout))
                return;

            // Update replaces the stored layout with a fresh instance built from the command, so
            // every field comes from the message.
            _layoutRelatorioRepository.Atualizar(layout);

            if (!Commit())
                Rollback();
        }

        public void Handle(EliminarLayoutRelatorioCommand message)
        {
            var layout = _layoutRelatorioRepository.RecuperarPorId(message.Id);

            _layoutRelatorioRepository.Eliminar(layout);

            if (!Commit())
                Rollback();
        }
    }
}
