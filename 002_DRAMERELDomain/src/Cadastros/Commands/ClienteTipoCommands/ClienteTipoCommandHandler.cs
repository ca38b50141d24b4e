/*
 * Handles the insert, update and removal commands for ClienteTipo. Insert and update build a
 * ClienteTipo from the message's Id and NomeTipo and check it with TipoValido. When it is valid,
 * they pass it to the repository and call Commit, with Rollback when Commit returns false. Removal
 * loads the stored record, calls its Eliminar method and saves it back through Atualizar.
 */
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.Cadastros.Repositories;
using DRAMEREL.Domain.CommandHandlers;
using DRAMEREL.Domain.Core.Bus;
using DRAMEREL.Domain.Core.Events;
using DRAMEREL.Domain.Core.Notifications;
using DRAMEREL.Domain.Interfaces;

namespace DRAMEREL.Domain.Cadastros.Commands.ClienteTipoCommands
{
    public class ClienteTipoCommandHandler : CommandHandler,
        IHandler<InserirClienteTipoCommand>,
        IHandler<AtualizarClienteTipoCommand>,
        IHandler<EliminarClienteTipoCommand>
    {
        private readonly IClienteTipoRepository _clienteTipoRepository;
        private readonly IBus _bus;

        public ClienteTipoCommandHandler(IClienteTipoRepository clienteTipoRepository,
            IUnitOfWork uow, 
            IBus bus, 
            IDomainNotificationHandler<DomainNotification> notifications) : base(uow, bus, notifications)
        {
            _clienteTipoRepository = clienteTipoRepository;
            _bus = bus;
        }

        public void Handle(InserirClienteTipoCommand message)
        {
            var tipo = new ClienteTipo(message.Id, message.NomeTipo);
            if (!TipoValido(tipo))
            {
                return;
            }

            _clienteTipoRepository.Inserir(tipo);
            if (!Commit())
            {
                Rollback();
            }
        }

        /// <summary>
        /// No lookup runs before the update: the entity is built straight from the message and
        /// handed to Atualizar as it is.
        /// </summary>
        public void Handle(AtualizarClienteTipoCommand message)
        {
            var tipo = new ClienteTipo(message.Id, message.NomeTipo);
            if (!TipoValido(tipo))
            {
                return;
            }

            _clienteTipoRepository.Atualizar(tipo);
            if (!Commit())
            {
                Rollback();
            }
        }

        public void Handle(EliminarClienteTipoCommand message)
        {
            // A missing record is notified before Eliminar is called on the result.
            var tipo = _clienteTipoRepository.RecuperarPorId(message.Id);
            if (tipo == null)
            {
                _bus.RaiseEvent(new DomainNotification("Erro", "Tipo de cliente não localizado."));
                return;
            }

            tipo.Eliminar();
            _clienteTipoRepository.Atualizar(tipo);
            if (!Commit())
            {
                Rollback();
            }
        }

        #region Métodos privados
        /// <summary>
        /// Returns true when EhValido passes. Otherwise the validation errors go out through
        /// NotificarValidacoesErro, and the false result makes the caller return before it touches
        /// the repository.
        /// </summary>
        private bool TipoValido(ClienteTipo tipo)
        {
            if (tipo.EhValido())
            {
                return true;
            }

            NotificarValidacoesErro(tipo.ValidationResult);
            return false;
        }
        #endregion
    }
}
