/*
 * Entity recording a product used as an ingredient of a ComandaItem, with its quantity. The
 * constructor sets the keys and quantity, and nothing in the class changes them afterwards.
 */
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.Model;
namespace DRAMEREL.Domain.Pedido.Entities;

public class ComandaItemIngrediente : Entity
{
    protected ComandaItemIngrediente() { }

    public ComandaItemIngrediente(Guid id, Guid comandaItemId, Guid produtoId, decimal quantidade)
    {
        Id = id;
        ComandaItemId = comandaItemId;
        ProdutoId = produtoId;
        Quantidade = quantidade;
    }

    public Guid ComandaItemId { get; private set; }
    public Guid ProdutoId { get; private set; }
    public decimal Quantidade { get; private set; }
    public virtual Produto Produto { get; set; }
    public virtual ComandaItem ComandaItem { get; set; }
}
