/*
 * Base event that records, in local time, the moment it was constructed; the timestamp cannot be
 * changed afterwards.
 */
namespace DRAMEREL.Domain.Core.Events
{
    public abstract class Event : Message
    {
        protected Event()
        {
            Timestamp = DateTime.Now;
        }

        public DateTime Timestamp { get; private set; }
    }
}
