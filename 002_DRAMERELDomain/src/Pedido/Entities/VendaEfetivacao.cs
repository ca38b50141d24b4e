/*
 * Links a Venda to a Lancamento recorded as its efetivação. Both keys are fixed by the
 * constructor, and the class has no Id of its own.
 */
using DRAMEREL.Domain.Global.Entities;
namespace DRAMEREL.Domain.Pedido.Entities;

public class VendaEfetivacao
{
    protected VendaEfetivacao() { }
    public VendaEfetivacao(Guid vendaId, Guid lancamentoId)
    {
        VendaId = vendaId;
        LancamentoId = lancamentoId;
    }

    public Guid VendaId { get; private set; }
    public Guid LancamentoId { get; private set; }
    public virtual Venda Venda { get; set; }
    public virtual Lancamento Lancamento { get; set; }
}
