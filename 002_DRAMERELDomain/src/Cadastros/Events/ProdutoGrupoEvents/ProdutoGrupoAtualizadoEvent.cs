/*
 * Group event whose constructor takes all three base values, Id, NomeGrupo and PermiteLancarTotal,
 * and stores them unchanged.
 */
namespace DRAMEREL.Domain.Cadastros.Events.ProdutoGrupoEvents
{
    public class ProdutoGrupoAtualizadoEvent : BaseProdutoGrupoEvent
    {
        public ProdutoGrupoAtualizadoEvent(Guid id, string nomeGrupo, bool permiteLancarTotal)
        {
            Id = id;
            NomeGrupo = nomeGrupo;
            PermiteLancarTotal = permiteLancarTotal;
        }
    }
}
