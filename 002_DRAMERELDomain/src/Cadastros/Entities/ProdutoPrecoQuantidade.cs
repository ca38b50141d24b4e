/*
 * Quantity-band price for one product and one company: between QuantidadeInicial and
 * QuantidadeFinal the product carries PrecoVista and PrecoPrazo. The constructor stores the bounds
 * as given, and the class never changes them. Picking the band for a given quantity, and deciding
 * whether its ends are inclusive, happens outside this class.
 */
namespace DRAMEREL.Domain.Cadastros.Entities;

public class ProdutoPrecoQuantidade
{
    protected ProdutoPrecoQuantidade() { }
    public ProdutoPrecoQuantidade(Guid id, 
        Guid produtoId, 
        byte empresaId, 
        decimal quantidadeInicial, 
        decimal quantidadeFinal, 
        decimal precoVista,
        decimal precoPrazo)
    {
        Id = id;
        ProdutoId = produtoId;
        EmpresaId = empresaId;
        QuantidadeInicial = quantidadeInicial;
        QuantidadeFinal = quantidadeFinal;
        PrecoVista = precoVista;
        PrecoPrazo = precoPrazo;
    }
    public Guid Id { get; private set; }
    public Guid ProdutoId { get; private set; }
    public byte EmpresaId { get; private set; }
    public decimal QuantidadeInicial { get; private set; }
    public decimal QuantidadeFinal { get; private set; }
    public decimal PrecoVista { get; private set; }
    public decimal PrecoPrazo { get; private set; }
    public virtual Produto Produto { get; set; }
    public virtual Empresa Empresa { get; set; }
}
