namespace DRAMEREL.ApplicationService.ViewModels.Pedido;

/// <summary>
/// Delivery address of a sale; mapped from the VendaEntrega entity.
/// </summary>
public class VendaEntregaViewModel
{
    public string? Logradouro { get; set; }

    public string? Numero { get; set; }

    public string? Complemento { get; set; }

    public string? Bairro { get; set; }

    public Guid? CidadeId { get; set; }

    public string? Cep { get; set; }

    public string? Telefone { get; set; }

    public decimal ValorEntrega { get; set; }

    public string? Observacao { get; set; }
}
