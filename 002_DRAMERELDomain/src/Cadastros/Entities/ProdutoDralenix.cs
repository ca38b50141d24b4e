/*
 * Only the sale price and the product link can change after construction, through the two Alterar
 * methods. EmpresaId has a public setter, and the Produto and Empresa navigation properties can
 * also be set by any caller.
 */
namespace DRAMEREL.Domain.Cadastros.Entities;

/// <summary>
/// Links a product and a company to an external string identifier, ProdutoDralenixId, with its own
/// sale price.
/// </summary>
public class ProdutoDralenix
{
    protected ProdutoDralenix() { }
    public ProdutoDralenix(Guid id, byte empresaId, Guid produtoId, string produtoDralenixId, decimal precoVenda)
    {
        Id = id;
        ProdutoId = produtoId;
        EmpresaId = empresaId;
        ProdutoDralenixId = produtoDralenixId;
        PrecoVenda = precoVenda;
    }

    public Guid Id { get; private set; }
    public Guid ProdutoId { get; private set; }
    public byte EmpresaId { get; set; }
    public string ProdutoDralenixId { get; private set; }
    public decimal PrecoVenda { get; private set; }
    public virtual Produto Produto { get; set; }
    public virtual Empresa Empresa { get; set; }

    /// <summary>
    /// Assigns the price exactly as given, with no rounding, unlike the price handling in
    /// ProdutoEstoque.
    /// </summary>
    public void AlterarPrecoVenda(decimal precoVenda)
    {
        PrecoVenda = precoVenda;
    }
    public void AlterarProdutoId(Guid produtoId)
    {
        ProdutoId = produtoId;
    }
}
