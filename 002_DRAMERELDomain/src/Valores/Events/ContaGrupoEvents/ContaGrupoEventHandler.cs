/*
 * Receives the inserted, updated and removed conta grupo events through one IHandler
 * implementation per event type. Each Handle body is empty, so none of these events changes
 * anything here.
 */
using DRAMEREL.Domain.Core.Events;

namespace DRAMEREL.Domain.Valores.Events.ContaGrupoEvents
{
    public class ContaGrupoEventHandler :
        IHandler<ContaGrupoInseridoEvent>,
        IHandler<ContaGrupoAtualizadoEvent>,
        IHandler<ContaGrupoEliminadoEvent> 
    {
        public void Handle(ContaGrupoInseridoEvent message)
        {
        }

        public void Handle(ContaGrupoAtualizadoEvent message)
        {
        }

        public void Handle(ContaGrupoEliminadoEvent message)
        {
        }
    }
}
