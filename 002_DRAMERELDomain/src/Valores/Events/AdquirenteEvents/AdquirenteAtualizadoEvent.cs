/*
 * Marks an adquirente as updated; it adds no data beyond the shared base event.
 */
namespace DRAMEREL.Domain.Valores.Events.AdquirenteEvents;

public class AdquirenteAtualizadoEvent : BaseAdquirenteEvent
{
    public AdquirenteAtualizadoEvent()
    {
    }
}
