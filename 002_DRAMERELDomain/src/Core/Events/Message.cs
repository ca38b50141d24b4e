namespace DRAMEREL.Domain.Core.Events
{
    /// <summary>
    /// Base of everything the bus carries: commands and events.
    /// </summary>
    public abstract class Message
    {
        protected Message()
        {
            MessageType = GetType().Name;
        }

        public string MessageType { get; protected set; }
    }
}
