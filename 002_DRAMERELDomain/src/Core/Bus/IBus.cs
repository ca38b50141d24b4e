/*
 * Sends commands and raises events, each constrained to its own base type.
 */
using DRAMEREL.Domain.Core.Commands;
using DRAMEREL.Domain.Core.Events;

namespace DRAMEREL.Domain.Core.Bus
{
    public interface IBus
    {
        void SendCommand<T>(T theCommand) where T : Command;
        void RaiseEvent<T>(T theEvent) where T : Event;
    }
}
