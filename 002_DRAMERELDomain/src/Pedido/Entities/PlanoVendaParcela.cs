/*
 * One instalment of a PlanoVenda, holding its own Id and a Dias value as an int. The constructor
 * does not check the sign or range of Dias.
 */
namespace DRAMEREL.Domain.Pedido.Entities;

public class PlanoVendaParcela
{
    protected PlanoVendaParcela() { }
    public PlanoVendaParcela(Guid id, Guid planoVendaId, int dias)
    {
        Id = id;
        PlanoVendaId = planoVendaId;
        Dias = dias;
    }

    public Guid Id { get; private set; }
    public Guid PlanoVendaId { get; private set; }
    public int Dias { get; private set; }

    public virtual PlanoVenda PlanoVenda { get; set; }
}
