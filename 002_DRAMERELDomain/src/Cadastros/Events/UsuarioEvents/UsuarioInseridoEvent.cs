/*
 * User event type with an empty body, relying entirely on the members inherited from Event.
 */
namespace DRAMEREL.Domain.Cadastros.Events.UsuarioEvents
{
    public class UsuarioInseridoEvent : BaseUsuarioEvent
    {
        
    }
}
