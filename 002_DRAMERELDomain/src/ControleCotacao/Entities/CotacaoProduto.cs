/*
 * A product and quantity requested in a quotation, linked to the quotation by CotacaoId.
 */
using System;
using DRAMEREL.Domain.Cadastros.Entities;

namespace DRAMEREL.Domain.ControleCotacao.Entities;

public class CotacaoProduto
{
    /// <summary>
    /// The only constructor takes all four values, so every instance is created with its ids and
    /// quantity fixed.
    /// </summary>
    public CotacaoProduto(Guid id, Guid cotacaoId, Guid produtoId, decimal quantidade)
    {
        Id = id;
        CotacaoId = cotacaoId;
        ProdutoId = produtoId;
        Quantidade = quantidade;
    }

    public Guid Id { get; private set; }
    public Guid CotacaoId { get; private set; }
    public Guid ProdutoId { get; private set; }
    public decimal Quantidade { get; private set; }

    public virtual Cotacao Cotacao { get; set; }
    public virtual Produto Produto { get; set; }
}
