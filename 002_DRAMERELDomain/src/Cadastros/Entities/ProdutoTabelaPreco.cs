/*
 * Price of one product in one price table, keyed by the two ids with no Id of its own, holding the
 * profit and the sale price.
 */
namespace DRAMEREL.Domain.Cadastros.Entities;

public class ProdutoTabelaPreco
{
    protected ProdutoTabelaPreco() { }
    public ProdutoTabelaPreco(Guid produtoId, Guid tabelaPrecoId, decimal lucro, decimal precoVenda)
    {
        ProdutoId = produtoId;
        TabelaPrecoId = tabelaPrecoId;
        Lucro = lucro;
        PrecoVenda = precoVenda;
    }
    public Guid ProdutoId { get; private set; }
    public Guid TabelaPrecoId { get; private set; }
    public decimal Lucro { get; private set; }
    public decimal PrecoVenda { get; private set; }

    public virtual Produto Produto { get; set; }
    public virtual TabelaPreco TabelaPreco { get; set; }
    /// <summary>
    /// Replaces profit and price together, exactly as given, with no rounding.
    /// </summary>
    public void Atualizar(decimal lucro, decimal preco)
    {
        Lucro = lucro;
        PrecoVenda = preco;
    }
}
