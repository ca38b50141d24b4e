namespace DRAMEREL.ApplicationService.ViewModels.Pedido;

/// <summary>
/// An instalment of a sale payment plan, due Dias days after the sale.
/// </summary>
public class PlanoVendaParcelaViewModel
{
    public Guid Id { get; set; }

    public int Dias { get; set; }
}
