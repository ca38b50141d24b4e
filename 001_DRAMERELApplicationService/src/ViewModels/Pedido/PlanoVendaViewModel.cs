using DRAMEREL.Domain.Valores.Enums;

namespace DRAMEREL.ApplicationService.ViewModels.Pedido;

/// <summary>
/// A sale payment plan; mapped from the PlanoVenda entity and to InserirPlanoVendaCommand and
/// AtualizarPlanoVendaCommand.
/// </summary>
public class PlanoVendaViewModel
{
    public Guid Id { get; set; }

    public string? Descricao { get; set; }

    public EEspecieValor EspecieValor { get; set; }

    public decimal ValorMinimo { get; set; }

    public List<PlanoVendaParcelaViewModel> Parcelas { get; set; } = new List<PlanoVendaParcelaViewModel>();
}
