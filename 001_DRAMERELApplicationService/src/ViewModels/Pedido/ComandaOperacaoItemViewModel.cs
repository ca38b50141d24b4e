namespace DRAMEREL.ApplicationService.ViewModels.Pedido;

/// <summary>
/// An item of an order ticket operation; ComandaItemId names the ticket item it settles, if any.
/// </summary>
public class ComandaOperacaoItemViewModel
{
    public Guid ComandaItemId { get; set; }

    public Guid ProdutoId { get; set; }

    public string? NomeProduto { get; set; }

    public decimal Quantidade { get; set; }

    public string? Observacao { get; set; }
}
