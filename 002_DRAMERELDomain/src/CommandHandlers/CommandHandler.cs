using DRAMEREL.Domain.Core.Bus;
using DRAMEREL.Domain.Core.Notifications;
using DRAMEREL.Domain.Interfaces;
using FluentValidation.Results;

namespace DRAMEREL.Domain.CommandHandlers
{
    /// <summary>
    /// Base of every command handler: the unit of work of the call and the notifications raised in it.
    /// </summary>
    public class CommandHandler
    {
        private readonly IUnitOfWork _uow;
        private readonly IBus _bus;
        private readonly IDomainNotificationHandler<DomainNotification> _notifications;

        public CommandHandler(IUnitOfWork uow, IBus bus, IDomainNotificationHandler<DomainNotification> notifications)
        {
            _uow = uow;
            _bus = bus;
            _notifications = notifications;
        }

        /// <summary>
        /// Raises one notification per validation error.
        /// </summary>
        protected void NotificarValidacoesErro(ValidationResult validationResult)
        {
            foreach (var error in validationResult.Errors)
            {
                _bus.RaiseEvent(new DomainNotification(error.PropertyName, error.ErrorMessage));
            }
        }

        /// <summary>
        /// A handler sent by another handler joins the transaction that is already open.
        /// </summary>
        public void BeginTransaction()
        {
            if (!_uow.HasOpenTransaction())
            {
                _uow.BeginTransaction();
                _abriuTransacao = true;
            }
        }

        private bool _abriuTransacao;

        /// <summary>
        /// Inside a transaction another handler opened, this handler's work is only saved into it:
        /// the handler that opened it commits or rolls back the whole.
        /// </summary>
        private bool DentroDeOutraTransacao => _uow.HasOpenTransaction() && !_abriuTransacao;

        /// <summary>
        /// Saves and commits the call's work; false when a notification was raised in the call,
        /// when nothing was written, or when the database refused the change (then notified).
        /// </summary>
        public bool Commit()
        {
            if (_notifications.HasNotifications())
            {
                return false;
            }

            try
            {
                if (DentroDeOutraTransacao)
                {
                    return _uow.SaveChanges().Success;
                }
                _abriuTransacao = false;
                return _uow.Commit().Success;
            }
            catch (Exception ex)
            {
                _bus.RaiseEvent(new DomainNotification("Commit", "Não foi possível gravar os dados: " + (ex.InnerException ?? ex).Message));
                return false;
            }
        }

        public bool SaveChanges()
        {
            return _uow.SaveChanges().Success;
        }

        public void Rollback()
        {
            if (DentroDeOutraTransacao)
            {
                return;
            }
            _abriuTransacao = false;
            _uow.Rollback();
        }
    }
}
