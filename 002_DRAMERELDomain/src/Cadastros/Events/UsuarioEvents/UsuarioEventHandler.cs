/*
 * Implements IHandler for UsuarioInseridoEvent, UsuarioAtualizadoEvent and UsuarioEliminadoEvent.
 * The three user event types share one handler class, with a Handle overload per type.
 */
using DRAMEREL.Domain.Core.Events;

namespace DRAMEREL.Domain.Cadastros.Events.UsuarioEvents
{
    public class UsuarioEventHandler :
        IHandler<UsuarioInseridoEvent>,
        IHandler<UsuarioAtualizadoEvent>,
        IHandler<UsuarioEliminadoEvent>
    {
        public void Handle(UsuarioInseridoEvent message)
        {

        }

        public void Handle(UsuarioAtualizadoEvent message)
        {
            
        }

        public void Handle(UsuarioEliminadoEvent message)
        {
            
        }
    }
}
