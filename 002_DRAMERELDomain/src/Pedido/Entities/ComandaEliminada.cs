/*
 * Marks a comanda as eliminated by linking its ComandaId to a Lancamento. It has no Id of its own,
 * only these two keys and their navigations.
 */
using DRAMEREL.Domain.Global.Entities;
namespace DRAMEREL.Domain.Pedido.Entities;

public class ComandaEliminada
{
    protected ComandaEliminada() { }

    public ComandaEliminada(Guid comandaId, Guid lancamentoId)
    {
        ComandaId = comandaId;
        LancamentoId = lancamentoId;
    }

    public Guid ComandaId { get; private set; }
    public Guid LancamentoId { get; private set; }
    public virtual Comanda Comanda { get; set; }
    public virtual Lancamento Lancamento { get; set; }
}
