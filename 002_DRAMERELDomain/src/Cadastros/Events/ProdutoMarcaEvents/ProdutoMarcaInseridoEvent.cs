/*
 * Brand event, declared in a file-scoped namespace, that stores the given Id and NomeMarca in the
 * base properties.
 */
namespace DRAMEREL.Domain.Cadastros.Events.ProdutoMarcaEvents;

public class ProdutoMarcaInseridoEvent : BaseProdutoMarcaEvent
{
    public ProdutoMarcaInseridoEvent(Guid id, string nomeMarca)
    {
        Id = id;
        NomeMarca = nomeMarca;
    }
}
