/*
 * Group event with the same constructor shape as its siblings: Id, NomeGrupo and
 * PermiteLancarTotal are copied into the base properties as given.
 */
namespace DRAMEREL.Domain.Cadastros.Events.ProdutoGrupoEvents
{
    public class ProdutoGrupoEliminadoEvent : BaseProdutoGrupoEvent
    {
        public ProdutoGrupoEliminadoEvent(Guid id, string nomeGrupo, bool permiteLancarTotal)
        {
            Id = id;
            NomeGrupo = nomeGrupo;
            PermiteLancarTotal = permiteLancarTotal;
        }
    }
}
