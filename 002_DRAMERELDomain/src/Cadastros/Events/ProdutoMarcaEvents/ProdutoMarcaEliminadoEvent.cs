/*
 * Brand event with the same two-value constructor as its siblings, storing Id and NomeMarca as
 * they are passed.
 */
namespace DRAMEREL.Domain.Cadastros.Events.ProdutoMarcaEvents
{
    public class ProdutoMarcaEliminadoEvent : BaseProdutoMarcaEvent
    {
        public ProdutoMarcaEliminadoEvent(Guid id, string nomeMarca)
        {
            Id = id;
            NomeMarca = nomeMarca;
        }
    }
}
