/*
 * Handles insert, update and deletion commands for CompromissoRecurso. Insert and update build the
 * entity from the message and check it with RecursoValido, which sends failures as notifications.
 * Valid entities are written through the repository and committed, with Rollback when Commit
 * returns false. Deletion is a soft delete that flags the loaded resource instead of removing it.
 */
using DRAMEREL.Domain.Agenda.Entities;
using DRAMEREL.Domain.Agenda.Repositories;
using DRAMEREL.Domain.Core.Bus;
using DRAMEREL.Domain.Core.Commands;
using DRAMEREL.Domain.Core.Events;
using DRAMEREL.Domain.Core.Notifications;
using DRAMEREL.Domain.Interfaces;
using System;

namespace DRAMEREL.Domain.Agenda.Commands.CompromissoRecursoCommands
{
    public class CompromissoRecursoCommandHandler : CommandHandlers.CommandHandler, IHandler<InserirCompromissoRecursoCommand>,
                                                IHandler<AtualizarCompromissoRecursoCommand>, IHandler<EliminarCompromissoRecursoCommand>
    {
        private readonly ICompromissoRecursoRepository _compromissoRecursoRepository;

        public CompromissoRecursoCommandHandler(
            ICompromissoRecursoRepository compromissoRecursoRepository,
            IUnitOfWork uow, IBus bus,
            IDomainNotificationHandler<DomainNotification> notifications) : base(uow, bus, notifications)
        {
            _compromissoRecursoRepository = compromissoRecursoRepository;
        }

        /// <summary>
        /// An invalid resource returns before the repository is touched; its errors have already
        /// gone out as notifications.
        /// </summary>
        public void Handle(InserirCompromissoRecursoCommand message)
        {
            var recurso = new CompromissoRecurso(message.Id, message.NomeRecurso, message.Cor);

            if (!RecursoValido(recurso))
            {
                return;
            }

            _compromissoRecursoRepository.Inserir(recurso);

            if (!Commit())
            {
                Rollback();
            }
        }

        private bool RecursoValido(CompromissoRecurso recurso)
        {
            if (recurso.EhValido())
            {
                return true;
            }

            NotificarValidacoesErro(recurso.ValidationResult);
            return false;
        }

        /// <summary>
        /// Replaces every field of the resource with the given Id by the message values; nothing is
        /// loaded first.
        /// </summary>
        public void Handle(AtualizarCompromissoRecursoCommand message)
        {
            var recurso = new CompromissoRecurso(message.Id, message.NomeRecurso, message.Cor);

            if (!RecursoValido(recurso))
            {
                return;
            }

            _compromissoRecursoRepository.Atualizar(recurso);

            if (!Commit())
            {
                Rollback();
            }
        }

        /// <summary>
        /// Loads the resource, sets its Eliminado flag and commits, keeping the row. The lookup
        /// result is used directly with no not-found check, and no repository update call is made
        /// before Commit.
        /// </summary>
        public void Handle(EliminarCompromissoRecursoCommand message)
        {
            _compromissoRecursoRepository.RecuperarPorId(message.Id).Eliminar();

            if (!Commit())
            {
                Rollback();
            }
        }
    }

    /// <summary>
    /// Carries the id, name and ARGB color integer of a resource; the update command inherits these
    /// fields unchanged.
    /// </summary>
    public class InserirCompromissoRecursoCommand : Command
    {
        public InserirCompromissoRecursoCommand(Guid id, string nomeRecurso, int cor)
        {
            Id = id;
            NomeRecurso = nomeRecurso;
            Cor = cor;
        }

        public Guid Id { get; private set; }
        public string NomeRecurso { get; private set; }
        public int Cor { get; private set; }
    }

    public class AtualizarCompromissoRecursoCommand : InserirCompromissoRecursoCommand
    {
        public AtualizarCompromissoRecursoCommand(Guid id, string nomeRecurso, int cor)
            : base(id, nomeRecurso, cor)
        {
        }
    }
}
