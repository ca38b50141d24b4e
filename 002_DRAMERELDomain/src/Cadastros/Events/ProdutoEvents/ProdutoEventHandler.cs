/*
 * Handles all three product event types in one class by implementing IHandler once per type. Each
 * type gets its own Handle overload that takes that event as its message.
 */
using DRAMEREL.Domain.Core.Events;

namespace DRAMEREL.Domain.Cadastros.Events.ProdutoEvents
{
    public class ProdutoEventHandler
        : IHandler<ProdutoInseridoEvent>
        , IHandler<ProdutoAtualizadoEvent>
        , IHandler<ProdutoEliminadoEvent>
    {
        public void Handle(ProdutoInseridoEvent message)
        {
        }

        public void Handle(ProdutoAtualizadoEvent message)
        {
        }

        public void Handle(ProdutoEliminadoEvent message)
        {
        }
    }
}
