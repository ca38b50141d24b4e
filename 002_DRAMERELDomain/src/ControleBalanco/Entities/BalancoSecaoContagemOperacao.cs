/*
 * A batch of counted items entered for one round. It is tied to a Lancamento that records the
 * user, the company and the entry time, and it owns the items.
 */
using DRAMEREL.Domain.Global.Entities;

namespace DRAMEREL.Domain.ControleBalanco.Entities;

public class BalancoSecaoContagemOperacao
{
    protected BalancoSecaoContagemOperacao()
    {
    }

    public BalancoSecaoContagemOperacao(Guid id, Guid balancoSessaoContagemId, Guid lancamentoId)
    {
        Id = id;
        BalancoSessaoContagemId = balancoSessaoContagemId;
        LancamentoId = lancamentoId;
    }

    public Guid Id { get; private set; }
    /// <summary>
    /// Holds the round's Id; note the Sessao spelling, which differs from the BalancoSecaoId used
    /// by the round entity.
    /// </summary>
    public Guid BalancoSessaoContagemId { get; private set; }
    public Guid LancamentoId { get; private set; }
    public virtual BalancoSecaoContagem BalancoSessaoContagem { get; set; }
    public virtual Lancamento Lancamento { get; set; }
    public virtual ICollection<BalancoSecaoContagemOperacaoItem> Itens { get; set; }
}
