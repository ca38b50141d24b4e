namespace DRAMEREL.ApplicationService.ViewModels.Pedido;

/// <summary>
/// A printer for order tickets (kitchen, bar…) and the product groups it prints; mapped from the
/// ImpressoraComanda entity and to InserirComandaImpressoraCommand and
/// AtualizarComandaImpressoraCommand.
/// </summary>
public class ImpressoraComandaViewModel
{
    public Guid Id { get; set; }

    public byte EmpresaId { get; set; }

    public string? Impressora { get; set; }

    public string? Endereco { get; set; }

    /// <summary>
    /// When set, each item gets a print job of its own.
    /// </summary>
    public bool ImprimirItensSeparado { get; set; }

    public List<ImpressoraComandaGrupoViewModel> Grupos { get; set; } = new List<ImpressoraComandaGrupoViewModel>();
}
