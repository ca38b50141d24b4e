/*
 * Records one change to a stock record's purchase or cost price. Each entry holds the stock
 * record, the Lancamento it came from, the origin, which price changed, and the values before and
 * after. ProdutoEstoque.AtualizarCusto creates these entries. Apart from Id and the two navigation
 * properties, nothing on an entry can be changed from outside the class.
 */
using DRAMEREL.Domain.Cadastros.Enums;
using DRAMEREL.Domain.Global.Entities;

namespace DRAMEREL.Domain.Cadastros.Entities;

public class ProdutoEstoqueAlteracaoCusto
{
    public ProdutoEstoqueAlteracaoCusto(Guid id, Guid produtoEstoqueId, Guid lancamentoId, EOrigemAlteracaoPreco origemAlteracaoPreco, ETipoPrecoAlterado tipoPrecoAlterado, decimal precoAnterior, decimal precoAtual)
    {
        Id = id;
        ProdutoEstoqueId = produtoEstoqueId;
        LancamentoId = lancamentoId;
        OrigemAlteracaoPreco = origemAlteracaoPreco;
        TipoPrecoAlterado = tipoPrecoAlterado;
        PrecoAnterior = precoAnterior;
        PrecoAtual = precoAtual;
    }
    protected ProdutoEstoqueAlteracaoCusto() { }
    /// <summary>
    /// Id is the only scalar here with a public setter.
    /// </summary>
    public Guid Id { get; set; }
    public Guid ProdutoEstoqueId { get; private set; }
    public Guid LancamentoId { get; private set; }
    public EOrigemAlteracaoPreco OrigemAlteracaoPreco { get; private set; }
    public ETipoPrecoAlterado TipoPrecoAlterado { get; private set; }
    public decimal PrecoAnterior { get; private set; }
    public decimal PrecoAtual { get; private set; }
    public virtual ProdutoEstoque ProdutoEstoque { get; set; }
    public virtual Lancamento Lancamento { get; set; }
}
