namespace DRAMEREL.ApplicationService.ViewModels.Pedido;

/// <summary>
/// A print job of order ticket items for one printer.
/// </summary>
public class ImpressaoComandaViewModel
{
    public string? Identificacao { get; set; }

    public DateTime DataLancamento { get; set; }

    public ImpressoraComandaViewModel Impressora { get; set; }

    public List<ComandaOperacaoItemViewModel> Itens { get; set; } = new List<ComandaOperacaoItemViewModel>();
}
