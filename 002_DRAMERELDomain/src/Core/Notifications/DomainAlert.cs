using DRAMEREL.Domain.Core.Events;

namespace DRAMEREL.Domain.Core.Notifications
{
    /// <summary>
    /// A warning of one call, shown to the user without stopping the job.
    /// </summary>
    public class DomainAlert : Event
    {
        public DomainAlert(string value)
        {
            Value = value;
        }

        public string Value { get; private set; }
    }
}
