/*
 * Contract for receiving one kind of message; contravariant, so a handler of a base message type
 * can stand in for a handler of a derived one.
 */
namespace DRAMEREL.Domain.Core.Events
{
    public interface IHandler<in T> where T : Message
    {
        void Handle(T message);
    }
}
