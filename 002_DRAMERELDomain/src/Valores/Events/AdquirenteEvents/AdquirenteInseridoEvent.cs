/*
 * Marks an adquirente as inserted; it adds no data beyond the shared base event.
 */
namespace DRAMEREL.Domain.Valores.Events.AdquirenteEvents;

public class AdquirenteInseridoEvent : BaseAdquirenteEvent
{
    public AdquirenteInseridoEvent()
    {
    }
}
