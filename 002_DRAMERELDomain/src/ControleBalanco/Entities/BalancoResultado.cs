using DRAMEREL.Domain.Cadastros.Entities;

namespace DRAMEREL.Domain.ControleBalanco.Entities;

/// <summary>
/// One row per stocked product written when a balance closes. Contado is the product's summed
/// count, 0 if nobody counted it, and Estoque is the stock at close; Contado minus Estoque becomes
/// the adjustment.
/// </summary>
public class BalancoResultado
{
    protected BalancoResultado()
    {
    }

    public BalancoResultado(Guid balancoId, Guid produtoId, decimal contado, decimal estoque)
    {
        BalancoId = balancoId;
        ProdutoId = produtoId;
        Contado = contado;
        Estoque = estoque;
    }

    public Guid BalancoId { get; private set; }
    public Guid ProdutoId { get; private set; }
    public decimal Contado { get; private set; }
    public decimal Estoque { get; private set; }
    public virtual Balanco Balanco { get; set; }
    public virtual Produto Produto { get; set; }
}
