/*
 * Entity holding a comanda's Identificacao and Observacao, tied to one Lancamento, with navigation
 * collections for its items, operations and prepagamentos and an optional ComandaEliminada record.
 * The public constructor starts ComandaItens and ComandaOperacoes empty and leaves Prepagamentos
 * unset.
 */
using DRAMEREL.Domain.Global.Entities;
using DRAMEREL.Domain.Model;
namespace DRAMEREL.Domain.Pedido.Entities;

public class Comanda : Entity
{
    protected Comanda() { }

    public Comanda(Guid id, Guid lancamentoId, string identificacao, string observacao)
    {
        Id = id;
        LancamentoId = lancamentoId;
        Identificacao = identificacao;
        Observacao = observacao;

        ComandaItens = [];
        ComandaOperacoes = [];
    }

    public Guid LancamentoId { get; private set; }
    public string Identificacao { get; private set; }
    public string Observacao { get; private set; }
    public virtual Lancamento Lancamento { get; set; }
    public virtual ICollection<ComandaItem> ComandaItens { get; set; }
    public virtual ICollection<ComandaOperacao> ComandaOperacoes { get; set; }
    public virtual ICollection<ComandaPrepagamento> Prepagamentos { get; set; }
    public virtual ComandaEliminada ComandaEliminada { get; set; }

    /// <summary>
    /// Uppercases the new value using the current culture's rules, and a null argument throws. The
    /// constructor stores identificacao exactly as given.
    /// </summary>
    public void AlteraIdentificacao(string identificacao)
    {
        Identificacao = identificacao.ToUpper();
    }
}
