/*
 * Implements IHandler for ProdutoMarcaInseridoEvent, ProdutoMarcaAtualizadoEvent and
 * ProdutoMarcaEliminadoEvent. One class covers all three brand event types, with a separate Handle
 * overload for each.
 */
using DRAMEREL.Domain.Core.Events;

namespace DRAMEREL.Domain.Cadastros.Events.ProdutoMarcaEvents
{
    public class ProdutoMarcaEventHandler
        : IHandler<ProdutoMarcaInseridoEvent>
        , IHandler<ProdutoMarcaAtualizadoEvent>
        , IHandler<ProdutoMarcaEliminadoEvent>
    {
        public void Handle(ProdutoMarcaInseridoEvent message)
        {
        }

        public void Handle(ProdutoMarcaAtualizadoEvent message)
        {
        }

        public void Handle(ProdutoMarcaEliminadoEvent message)
        {
        }
    }
}
