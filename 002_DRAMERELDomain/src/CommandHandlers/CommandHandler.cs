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
            }
        }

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
            _uow.Rollback();
        }
    }
}
