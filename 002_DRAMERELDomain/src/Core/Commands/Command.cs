/*
 * Base for every command, stamping each instance when it is created.
 */
using DRAMEREL.Domain.Core.Events;

namespace DRAMEREL.Domain.Core.Commands
{
    public abstract class Command : Message
    {
        protected Command()
        {
            // DateTime.Now gives local time, not UTC.
            Timestamp = DateTime.Now;
        }

        public DateTime Timestamp { get; private set; }
    }
}
