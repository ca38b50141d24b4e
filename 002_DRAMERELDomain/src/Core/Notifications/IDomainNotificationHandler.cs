/*
 * Extends the message handler with read access, so code can ask afterwards whether Handle
 * collected anything and read what it collected.
 */
using DRAMEREL.Domain.Core.Events;

namespace DRAMEREL.Domain.Core.Notifications
{
    public interface IDomainNotificationHandler<T> : IHandler<T> where T : Message
    {
        bool HasNotifications();
        List<T> GetNotifications();
    }
}
