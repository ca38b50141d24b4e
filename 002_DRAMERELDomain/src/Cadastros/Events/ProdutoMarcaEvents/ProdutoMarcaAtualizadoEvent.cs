/*
 * Brand event whose constructor copies the given Id and NomeMarca into the base properties, adding
 * nothing else.
 */
namespace DRAMEREL.Domain.Cadastros.Events.ProdutoMarcaEvents
{
    public class ProdutoMarcaAtualizadoEvent : BaseProdutoMarcaEvent
    {
        public ProdutoMarcaAtualizadoEvent(Guid id, string nomeMarca)
        {
            Id = id;
            NomeMarca = nomeMarca;
        }
    }
}
