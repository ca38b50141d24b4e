/*
 * Common abstract root tying every adquirente event to the core Event type.
 */
using DRAMEREL.Domain.Core.Events;

namespace DRAMEREL.Domain.Valores.Events.AdquirenteEvents
{
    public abstract class BaseAdquirenteEvent : Event
    {
        protected BaseAdquirenteEvent()
        {
        }
    }
}
