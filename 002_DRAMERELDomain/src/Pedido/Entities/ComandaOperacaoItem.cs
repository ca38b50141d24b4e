/*
 * Entity for one product quantity within a ComandaOperacao. It may point at the ComandaItem it
 * affected, but because ComandaItemId is nullable, a row can exist without an item.
 */
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.Model;
namespace DRAMEREL.Domain.Pedido.Entities;

public class ComandaOperacaoItem : Entity
{
    protected ComandaOperacaoItem() { }
    public ComandaOperacaoItem(Guid id, Guid comandaOperacaoId, Guid produtoId, decimal quantidade, Guid? comandaItemId)
    {
        Id = id;
        ComandaOperacaoId = comandaOperacaoId;
        ProdutoId = produtoId;
        Quantidade = quantidade;
        ComandaItemId = comandaItemId;
    }

    public Guid ComandaOperacaoId { get; private set; }
    public Guid ProdutoId { get; private set; }
    public decimal Quantidade { get; private set; }

    public virtual Produto Produto { get; set; }
    public Guid? ComandaItemId { get; private set; }

    public virtual ComandaOperacao ComandaOperacao { get; set; }
    public virtual ComandaItem ComandaItem { get; set; }

    /// <summary>
    /// Overrides the base check to accept every instance without running any rule.
    /// </summary>
    public override bool EhValido()
    {
        return true;
    }
}
