using DRAMEREL.Domain.Core.Events;

namespace DRAMEREL.Domain.Core.Notifications
{
    /// <summary>
    /// Collects the notifications (or alerts) raised during one call of the caller; one per scope.
    /// </summary>
    public class DomainNotificationHandler<T> : IDomainNotificationHandler<T>, IDisposable where T : Message
    {
        private List<T> _notifications = new List<T>();

        public void Handle(T message)
        {
            _notifications.Add(message);
        }

        public List<T> GetNotifications()
        {
            return _notifications;
        }

        public bool HasNotifications()
        {
            return _notifications.Count > 0;
        }

        public void Dispose()
        {
            _notifications = new List<T>();
        }
    }
}
