/*
 * Implements IHandler for ProdutoGrupoInseridoEvent, ProdutoGrupoAtualizadoEvent and
 * ProdutoGrupoEliminadoEvent. One class serves all three group event types, with a Handle overload
 * for each type.
 */
using DRAMEREL.Domain.Core.Events;

namespace DRAMEREL.Domain.Cadastros.Events.ProdutoGrupoEvents
{
    public class ProdutoGrupoEventHandler
        : IHandler<ProdutoGrupoInseridoEvent>
        , IHandler<ProdutoGrupoAtualizadoEvent>
        , IHandler<ProdutoGrupoEliminadoEvent>
    {
        public void Handle(ProdutoGrupoInseridoEvent message)
        {
        }

        public void Handle(ProdutoGrupoAtualizadoEvent message)
        {
        }

        public void Handle(ProdutoGrupoEliminadoEvent message)
        {
        }
    }
}
