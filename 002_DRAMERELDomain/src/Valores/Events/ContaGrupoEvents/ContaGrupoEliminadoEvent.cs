/*
 * Marks a conta grupo as removed; it adds no data beyond the shared base event.
 */
namespace DRAMEREL.Domain.Valores.Events.ContaGrupoEvents;

public class ContaGrupoEliminadoEvent : BaseContaGrupoEvent
{
    public ContaGrupoEliminadoEvent()
    {
    }
}
