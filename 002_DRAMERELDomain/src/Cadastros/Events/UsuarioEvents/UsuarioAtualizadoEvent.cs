/*
 * User event type with no members of its own; it carries only what Event provides.
 */
namespace DRAMEREL.Domain.Cadastros.Events.UsuarioEvents
{
    public class UsuarioAtualizadoEvent : BaseUsuarioEvent
    {
        
    }
}
