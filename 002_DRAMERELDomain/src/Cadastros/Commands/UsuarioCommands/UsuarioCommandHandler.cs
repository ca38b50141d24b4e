/*
 * Handles insert, update and delete of users, publishing a parameterless event only when Commit
 * succeeds. Insert and update follow the same path: generate a random key, AES-encrypt the message
 * password with it, and build a Usuario holding both the ciphertext and the key. The entity is
 * then validated and written. Delete loads the user, marks it with Eliminar and saves it through
 * Atualizar rather than removing it.
 */
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.Cadastros.Events.UsuarioEvents;
using DRAMEREL.Domain.Cadastros.Repositories;
using DRAMEREL.Domain.CommandHandlers;
using DRAMEREL.Domain.Core.Bus;
using DRAMEREL.Domain.Core.Criptografia;
using DRAMEREL.Domain.Core.Events;
using DRAMEREL.Domain.Core.Notifications;
using DRAMEREL.Domain.Interfaces;

namespace DRAMEREL.Domain.Cadastros.Commands.UsuarioCommands
{
    public class UsuarioCommandHandler : CommandHandler, IHandler<InserirUsuarioCommand>, IHandler<AtualizarUsuarioCommand>, IHandler<EliminarUsuarioCommand>
    {
        private IUsuarioRepository _repository;
        private IBus _bus;

        public UsuarioCommandHandler(
            IUsuarioRepository repository,
            IUnitOfWork uow,
            IBus bus,
            IDomainNotificationHandler<DomainNotification> notifications) : base(uow, bus, notifications)
        {
            _repository = repository;
            _bus = bus;
        }

        public void Handle(InserirUsuarioCommand message)
        {
            // A new key is generated on each call. An update therefore replaces both the stored
            // key and the ciphertext, even when the password text is unchanged.
            string chaveCriptografia = Cryptografia.ChaveCriptografiaRandomica();
            // Encryption happens before validation, so any password rule inside the entity sees
            // the encrypted value rather than the text as typed.
            string senhaCriptografada = Cryptografia.EncryptStringAES(message.Senha, chaveCriptografia);
            var usuario = new Usuario(message.Id, message.FuncionarioId, message.Login, senhaCriptografada, message.TipoUsuario, chaveCriptografia);
            if (!UsuarioValido(usuario))
            {
                return;
            }

            _repository.Inserir(usuario);
            if (Commit())
            {
                _bus.RaiseEvent(new UsuarioInseridoEvent());
            }
        }

        public void Handle(AtualizarUsuarioCommand message)
        {
            string chaveCriptografia = Cryptografia.ChaveCriptografiaRandomica();
            string senhaCriptografada = Cryptografia.EncryptStringAES(message.Senha, chaveCriptografia);
            var usuario = new Usuario(message.Id, message.FuncionarioId, message.Login, senhaCriptografada, message.TipoUsuario, chaveCriptografia);
            if (!UsuarioValido(usuario))
            {
                return;
            }
            // Update writes the whole entity built from the message. Nothing is loaded from the
            // repository first.
            _repository.Atualizar(usuario);
            if (Commit())
            {
                _bus.RaiseEvent(new UsuarioAtualizadoEvent());
            }
        }

        public void Handle(EliminarUsuarioCommand message)
        {
            Usuario usuario = _repository.RecuperarPorID(message.Id);
            usuario.Eliminar();
            _repository.Atualizar(usuario);
            if (Commit())
            {
                // The events carry no id, so listeners learn only that some user changed.
                _bus.RaiseEvent(new UsuarioEliminadoEvent());
            }
        }

        #region Private methods
        /// <summary>
        /// Reports the ValidationResult through NotificarValidacoesErro and returns false, so the
        /// caller skips the repository write and the event.
        /// </summary>
        private bool UsuarioValido(Usuario usuario)
        {
            if (usuario.EhValido())
            {
                return true;
            }

            NotificarValidacoesErro(usuario.ValidationResult);
            return false;
        }
        #endregion
    }
}
