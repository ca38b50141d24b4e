/*
 * Free-text observation attached to a single ComandaItem, keyed by that item's id instead of an id
 * of its own.
 */
namespace DRAMEREL.Domain.Pedido.Entities;

public class ComandaItemObservacao
{
    public ComandaItemObservacao(Guid comandaItemId, string observacao)
    {
        ComandaItemId = comandaItemId;
        Observacao = observacao;
    }

    public Guid ComandaItemId { get; private set; }
    public string Observacao { get; private set; }
    public virtual ComandaItem ComandaItem { get; set; }
}
