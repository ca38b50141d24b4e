/*
 * One supplier's offer for one product within a quotation, holding the quantity, Bonificacao and
 * unit price (Preco), plus the gross, discount, net, substitution and IPI totals.
 */
using System;
using DRAMEREL.Domain.Cadastros.Entities;

namespace DRAMEREL.Domain.ControleCotacao.Entities;

public class CotacaoFornecedorProduto
{
    protected CotacaoFornecedorProduto()
    {
    }

    /// <summary>
    /// Every total is stored exactly as passed, and nothing here derives TotalLiquido from
    /// TotalBruto and TotalDesconto. A caller sending 100 gross and 10 discount must therefore pass
    /// the 90 net value itself.
    /// </summary>
    public CotacaoFornecedorProduto(Guid cotacaoFornecedorId, Guid produtoId, decimal quantidade, decimal bonificacao, decimal preco, decimal totalBruto, decimal totalDesconto, decimal totalLiquido, decimal totalSubstituicao, decimal totalIpi)
    {
        CotacaoFornecedorId = cotacaoFornecedorId;
        ProdutoId = produtoId;
        Quantidade = quantidade;
        Bonificacao = bonificacao;
        Preco = preco;
        TotalBruto = totalBruto;
        TotalDesconto = totalDesconto;
        TotalLiquido = totalLiquido;
        TotalSubstituicao = totalSubstituicao;
        TotalIpi = totalIpi;
    }

    /// <summary>
    /// The type has no Id, so an instance is tied to its parent and product only through
    /// CotacaoFornecedorId and ProdutoId.
    /// </summary>
    public Guid CotacaoFornecedorId { get; private set; }
    public Guid ProdutoId { get; private set; }
    public decimal Quantidade { get; private set; }
    public decimal Bonificacao { get; private set; }
    public decimal Preco { get; private set; }
    public decimal TotalBruto { get; private set; }
    public decimal TotalDesconto { get; private set; }
    public decimal TotalLiquido { get; private set; }
    public decimal TotalSubstituicao { get; private set; }
    public decimal TotalIpi { get; private set; }

    public virtual CotacaoFornecedor CotacaoFornecedor { get; set; }
    public virtual Produto Produto { get; set; }
}
