using DRAMEREL.Domain.Cadastros.Entities;

namespace DRAMEREL.Domain.ControleBalanco.Entities;

/// <summary>
/// A single counted product and quantity within one batch. The handler creates each item with a new
/// Id and the parent batch's Id, copying the product and quantity from the incoming entry.
/// </summary>
public class BalancoSecaoContagemOperacaoItem
{
    protected BalancoSecaoContagemOperacaoItem()
    {
    }

    public BalancoSecaoContagemOperacaoItem(Guid id, Guid balancoSecaoContagemOperacaoId, Guid produtoId,
        decimal quantidade)
    {
        Id = id;
        BalancoSecaoContagemOperacaoId = balancoSecaoContagemOperacaoId;
        ProdutoId = produtoId;
        Quantidade = quantidade;
    }

    public Guid Id { get; private set; }
    public Guid BalancoSecaoContagemOperacaoId { get; private set; }
    public Guid ProdutoId { get; private set; }
    public decimal Quantidade { get; private set; }

    public virtual BalancoSecaoContagemOperacao BalancoSecaoContagemOperacao { get; set; }
    public virtual Produto Produto { get; set; }
}
