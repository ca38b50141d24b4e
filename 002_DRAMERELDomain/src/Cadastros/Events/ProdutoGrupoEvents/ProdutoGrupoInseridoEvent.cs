/*
 * Group event that receives Id, NomeGrupo and PermiteLancarTotal and assigns each to the matching
 * protected base property.
 */
namespace DRAMEREL.Domain.Cadastros.Events.ProdutoGrupoEvents
{
    public class ProdutoGrupoInseridoEvent : BaseProdutoGrupoEvent
    {
        public ProdutoGrupoInseridoEvent(Guid id, string nomeGrupo, bool permiteLancarTotal)
        {
            Id = id;
            NomeGrupo = nomeGrupo;
            PermiteLancarTotal = permiteLancarTotal;
        }
    }
}
