/*
 * Links one supplier to one quotation by ids fixed at construction, and holds that supplier's
 * quoted product lines in Produtos, which callers assign.
 */
using System;
using System.Collections.Generic;
using DRAMEREL.Domain.Cadastros.Entities;

namespace DRAMEREL.Domain.ControleCotacao.Entities;

public class CotacaoFornecedor
{
    /// <summary>
    /// Protected, so outside code must supply all three ids.
    /// </summary>
    protected CotacaoFornecedor()
    {
    }

    public CotacaoFornecedor(Guid id, Guid cotacaoId, Guid fornecedorId)
    {
        Id = id;
        CotacaoId = cotacaoId;
        FornecedorId = fornecedorId;
    }

    public Guid Id { get; private set; }
    public Guid CotacaoId { get; private set; }
    public Guid FornecedorId { get; private set; }

    public virtual Cotacao Cotacao { get; set; }
    public virtual Fornecedor Fornecedor { get; set; }
    public ICollection<CotacaoFornecedorProduto> Produtos { get; set; }
}
