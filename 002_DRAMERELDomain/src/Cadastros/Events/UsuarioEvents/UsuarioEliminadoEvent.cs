/*
 * User event type that declares nothing beyond what it inherits from BaseUsuarioEvent and Event.
 */
namespace DRAMEREL.Domain.Cadastros.Events.UsuarioEvents
{
    public class UsuarioEliminadoEvent : BaseUsuarioEvent
    {
        
    }
}
