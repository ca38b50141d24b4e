using DRAMEREL.ApplicationService.ViewModels.Valores;

namespace DRAMEREL.ApplicationService.ViewModels.Pedido;

/// <summary>
/// Payments made in advance by one member (Nome) of an order ticket.
/// </summary>
public class ComandaPrepagamentoViewModel
{
    public Guid ComandaId { get; set; }

    public string? Nome { get; set; }

    public List<PagamentoViewModel> Pagamentos { get; set; } = new List<PagamentoViewModel>();

    public void AdicionarPagamento(PagamentoViewModel pagamento)
    {
        Pagamentos.Add(pagamento);
    }
}
