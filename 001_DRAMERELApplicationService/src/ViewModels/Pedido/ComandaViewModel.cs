namespace DRAMEREL.ApplicationService.ViewModels.Pedido;

/// <summary>
/// An order ticket, identified to the customer by Identificacao (a table or card number), with
/// the items of its first operation.
/// </summary>
public class ComandaViewModel
{
    public Guid Id { get; set; }

    public string? Identificacao { get; set; }

    public Guid? UsuarioId { get; set; }

    public byte? EmpresaId { get; set; }

    public string? Observacao { get; set; }

    public List<ComandaOperacaoItemViewModel> Itens { get; set; } = new List<ComandaOperacaoItemViewModel>();
}
