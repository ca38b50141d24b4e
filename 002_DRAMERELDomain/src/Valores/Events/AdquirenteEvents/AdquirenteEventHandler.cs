/*
 * Receives the inserted, updated and removed adquirente events through one IHandler implementation
 * per event type. Each Handle body is empty, so none of these events changes anything here.
 */
using DRAMEREL.Domain.Core.Events;

namespace DRAMEREL.Domain.Valores.Events.AdquirenteEvents
{
    public class AdquirenteEventHandler :
        IHandler<AdquirenteInseridoEvent>,
        IHandler<AdquirenteAtualizadoEvent>,
        IHandler<AdquirenteEliminadoEvent>
    {
        public void Handle(AdquirenteInseridoEvent message)
        {
        }

        public void Handle(AdquirenteAtualizadoEvent message)
        {
        }

        public void Handle(AdquirenteEliminadoEvent message)
        {
        }
    }
}
