/*
 * Marks a conta grupo as updated; it adds no data beyond the shared base event.
 */
namespace DRAMEREL.Domain.Valores.Events.ContaGrupoEvents;

public class ContaGrupoAtualizadoEvent : BaseContaGrupoEvent
{
    public ContaGrupoAtualizadoEvent()
    {
    }
}
