/*
 * Marks an adquirente as removed; it adds no data beyond the shared base event.
 */
namespace DRAMEREL.Domain.Valores.Events.AdquirenteEvents;

public class AdquirenteEliminadoEvent : BaseAdquirenteEvent
{
    public AdquirenteEliminadoEvent()
    {
    }
}
