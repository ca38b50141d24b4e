/*
 * Joins a Fiscal to a Venda through their two Guids, with navigation properties to both. Its
 * values are fixed at construction.
 */
using DRAMEREL.Domain.Model;
using DRAMEREL.Domain.Pedido.Entities;

namespace DRAMEREL.Domain.ControleFiscal.Entities;
public class FiscalPedido : Entity
{
    protected FiscalPedido() { }
    public FiscalPedido(Guid id, Guid fiscalId, Guid vendaId)
    {
        Id = id;
        FiscalId = fiscalId;
        VendaId = vendaId;
    }
    public Guid FiscalId { get; private set; }
    public Guid VendaId { get; private set; }

    public virtual Fiscal Fiscal { get; set; }
    public virtual Venda Venda { get; set; }
}
