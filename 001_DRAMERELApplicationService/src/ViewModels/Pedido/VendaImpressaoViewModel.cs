using DRAMEREL.ApplicationService.ViewModels.Cadastros;
using DRAMEREL.ApplicationService.ViewModels.Valores;
using System.ComponentModel.DataAnnotations;

namespace DRAMEREL.ApplicationService.ViewModels.Pedido;

/// <summary>
/// What a printed sale (or quote) shows: customer, seller, items, payments, delivery and vehicle.
/// </summary>
public class VendaImpressaoViewModel
{
    /// <summary>
    /// The sale id, or the quote id when a quote is printed.
    /// </summary>
    public Guid VendaId { get; set; }

    /// <summary>
    /// Null when the sale has no customer.
    /// </summary>
    public ClienteViewModel? Cliente { get; set; }

    [DisplayFormat(DataFormatString = "dd/MM/yyyy HH:mm")]
    public DateTime DataLancamento { get; set; }

    public string? FuncionarioNome { get; set; }

    public string? Observacao { get; set; }

    public VendaVeiculoViewModel? Veiculo { get; set; }

    public VendaEntregaViewModel? Entrega { get; set; }

    public List<VendaItemViewModel> Itens { get; set; } = new List<VendaItemViewModel>();

    public List<PagamentoViewModel> Pagamentos { get; set; } = new List<PagamentoViewModel>();

    /// <summary>
    /// Summed from the items.
    /// </summary>
    [DisplayFormat(DataFormatString = "n2")]
    public decimal TotalAcrescimo => Itens.Sum(x => x.TotalAcrescimo);
}
