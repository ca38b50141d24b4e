using DRAMEREL.Domain.Core.Events;

namespace DRAMEREL.Domain.Core.Notifications
{
    /// <summary>
    /// An error of one call: Key names the field or the step, Value says what went wrong.
    /// </summary>
    public class DomainNotification : Event
    {
        public DomainNotification(string key, string value)
        {
            Key = key;
            Value = value;
        }

        public string Key { get; private set; }
        public string Value { get; private set; }
    }
}
