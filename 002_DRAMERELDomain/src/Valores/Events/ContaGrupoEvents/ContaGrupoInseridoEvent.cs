/*
 * Marks a conta grupo as inserted; it adds no data beyond the shared base event.
 */
namespace DRAMEREL.Domain.Valores.Events.ContaGrupoEvents;

public class ContaGrupoInseridoEvent : BaseContaGrupoEvent
{
    public ContaGrupoInseridoEvent()
    {
    }
}
