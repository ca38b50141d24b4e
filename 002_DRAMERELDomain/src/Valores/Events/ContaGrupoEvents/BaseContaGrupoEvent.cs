/*
 * Common abstract root tying every conta grupo event to the core Event type.
 */
using DRAMEREL.Domain.Core.Events;

namespace DRAMEREL.Domain.Valores.Events.ContaGrupoEvents
{
    public abstract class BaseContaGrupoEvent : Event
    {
        protected BaseContaGrupoEvent()
        {
        }
    }
}
