/*
 * Abstract base for user events that adds no members of its own to Event.
 */
using DRAMEREL.Domain.Core.Events;

namespace DRAMEREL.Domain.Cadastros.Events.UsuarioEvents
{
    public abstract class BaseUsuarioEvent : Event
    {
    }
}
