/*
 * Entity recording one EComandaOperacao applied to a comanda under a Lancamento, holding the
 * per-product ComandaOperacaoItem rows it affected. The public constructor starts Itens empty so
 * rows can be added before saving.
 */
using DRAMEREL.Domain.Global.Entities;
using DRAMEREL.Domain.Model;
using DRAMEREL.Domain.Pedido.Enums;
namespace DRAMEREL.Domain.Pedido.Entities;

public class ComandaOperacao : Entity
{
    public ComandaOperacao(Guid id, Guid comandaId, Guid lancamentoId, EComandaOperacao operacao)
    {
        Id = id;
        ComandaId = comandaId;
        LancamentoId = lancamentoId;
        Operacao = operacao;

        Itens = [];
    }

    protected ComandaOperacao() { }
    public Guid ComandaId { get; private set; }
    public Guid LancamentoId { get; private set; }
    public EComandaOperacao Operacao { get; private set; }

    public virtual Comanda Comanda { get; set; }
    public virtual Lancamento Lancamento { get; set; }
    public virtual ICollection<ComandaOperacaoItem> Itens { get; private set; }
}
