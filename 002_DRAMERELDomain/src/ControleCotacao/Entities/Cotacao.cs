/*
 * Quotation entity linked to one entry (Lancamento), holding its suppliers and requested products
 * as collections, with Id and LancamentoId fixed at construction.
 */
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.Global.Entities;

namespace DRAMEREL.Domain.ControleCotacao.Entities;

public class Cotacao
{
    protected Cotacao()
    {   
    }

    public Cotacao(Guid id, Guid lancamentoId, string descricao)
    {
        Id = id;
        LancamentoId = lancamentoId;
        Descricao = descricao;
    }

    public Guid Id { get; private set; }
    public Guid LancamentoId { get; private set; }
    /// <summary>
    /// Unlike the ids, the description has a public setter and can change after creation.
    /// </summary>
    public string Descricao { get; set; }

    public virtual Lancamento Lancamento { get; set; }
    public virtual ICollection<CotacaoFornecedor> Fornecedores { get; set; }
    public virtual ICollection<CotacaoProduto> Produtos { get; set; }
}
