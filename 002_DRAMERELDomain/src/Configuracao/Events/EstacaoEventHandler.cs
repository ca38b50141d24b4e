/*
 * Receives workstation inserted, updated and deleted events. Each handler method is empty, so
 * handling these events has no effect.
 */
using DRAMEREL.Domain.Core.Events;

namespace DRAMEREL.Domain.Configuracao.Events
{
    public class EstacaoEventHandler : IHandler<EstacaoInseridaEvent>
        , IHandler<EstacaoAtualizadaEvent>
        , IHandler<EstacaoEliminadaEvent>
    {
        public void Handle(EstacaoInseridaEvent message)
        {
        }

        public void Handle(EstacaoAtualizadaEvent message)
        {
        }

        public void Handle(EstacaoEliminadaEvent message)
        {
        }
    }
}
