/*
 * Abstract base for unit events; unlike the other event bases here, its Id is a string, not a
 * Guid.
 */
using DRAMEREL.Domain.Core.Events;

namespace DRAMEREL.Domain.Cadastros.Events.UnidadeEvents;

public abstract class BaseUnidadeEvent : Event
{
    public string Id { get; protected set; }
    public string Descricao { get; protected set; }
}
