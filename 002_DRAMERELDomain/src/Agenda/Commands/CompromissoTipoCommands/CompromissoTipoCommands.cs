/*
 * Handles insert, update and deletion commands for CompromissoTipo. Insert and update build the
 * entity from the message and pass it through ValidarTipo, which publishes failures as
 * notifications and stops the handler. Valid entities go to the repository and Commit, with
 * Rollback when Commit returns false. Deletion loads the type, flags it as eliminated and saves it
 * through Atualizar, so the record remains.
 */
using DRAMEREL.Domain.Agenda.Entities;
using DRAMEREL.Domain.Agenda.Repositories;
using DRAMEREL.Domain.Core.Bus;
using DRAMEREL.Domain.Core.Commands;
using DRAMEREL.Domain.Core.Events;
using DRAMEREL.Domain.Core.Notifications;
using DRAMEREL.Domain.Interfaces;
using System;

namespace DRAMEREL.Domain.Agenda.Commands.CompromissoTipoCommands
{
    public class CompromissoTipoCommandHandler : CommandHandlers.CommandHandler, IHandler<InserirCompromissoTipoCommand>,
                                                IHandler<AtualizarCompromissoTipoCommand>, IHandler<EliminarCompromissoTipoCommand>
    {
        private readonly ICompromissoTipoRepository _compromissoTipoRepository;

        public CompromissoTipoCommandHandler(ICompromissoTipoRepository compromissoTipoRepository, IUnitOfWork uow, IBus bus, IDomainNotificationHandler<DomainNotification> notifications)
            : base(uow, bus, notifications)
        {
            _compromissoTipoRepository = compromissoTipoRepository;
        }

        /// <summary>
        /// A validation failure ends the handler before Inserir, so an invalid type is not handed
        /// to the repository.
        /// </summary>
        public void Handle(InserirCompromissoTipoCommand message)
        {
            var tipo = new CompromissoTipo(message.Id, message.NomeTipo, message.Cor);

            if (!ValidarTipo(tipo))
            {
                return;
            }

            _compromissoTipoRepository.Inserir(tipo);

            if (!Commit())
            {
                Rollback();
            }
        }

        /// <summary>
        /// Delegates to the entity's validator; on failure the errors in its ValidationResult
        /// become notifications and false is returned.
        /// </summary>
        private bool ValidarTipo(CompromissoTipo tipo)
        {
            if (tipo.EhValido())
            {
                return true;
            }

            NotificarValidacoesErro(tipo.ValidationResult);
            return false;
        }

        public void Handle(AtualizarCompromissoTipoCommand message)
        {
            var tipo = new CompromissoTipo(message.Id, message.NomeTipo, message.Cor);

            if (!ValidarTipo(tipo))
            {
                return;
            }

            _compromissoTipoRepository.Atualizar(tipo);

            if (!Commit())
            {
                Rollback();
            }
        }

        /// <summary>
        /// Soft delete in three steps: load, set Eliminado through Eliminar, then Atualizar so the
        /// flagged entity is written on Commit. The loaded value is used without a null check.
        /// </summary>
        public void Handle(EliminarCompromissoTipoCommand message)
        {
            CompromissoTipo tipo = _compromissoTipoRepository.RecuperarPorId(message.Id);
            tipo.Eliminar();

            _compromissoTipoRepository.Atualizar(tipo);

            if (!Commit())
            {
                Rollback();
            }
        }
    }

    /// <summary>
    /// Id, name and ARGB color integer for a type; the update command reuses these fields.
    /// </summary>
    public class InserirCompromissoTipoCommand : Command
    {
        public InserirCompromissoTipoCommand(Guid id, string nomeTipo, int cor)
        {
            Id = id;
            NomeTipo = nomeTipo;
            Cor = cor;
        }

        public Guid Id { get; private set; }
        public string NomeTipo { get; private set; }
        public int Cor { get; private set; }
    }

    public class AtualizarCompromissoTipoCommand : InserirCompromissoTipoCommand
    {
        public AtualizarCompromissoTipoCommand(Guid id, string nomeTipo, int cor)
            : base(id, nomeTipo, cor)
        {
        }
    }
}
