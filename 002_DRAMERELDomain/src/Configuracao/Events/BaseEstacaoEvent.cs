/*
 * Abstract base shared by the workstation inserted, updated and deleted events.
 */
using DRAMEREL.Domain.Core.Events;

namespace DRAMEREL.Domain.Configuracao.Events
{
    public abstract class BaseEstacaoEvent : Event
    {
        protected BaseEstacaoEvent()
        {
        }
    }
}
