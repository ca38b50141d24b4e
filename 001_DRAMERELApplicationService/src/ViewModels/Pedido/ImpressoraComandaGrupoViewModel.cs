namespace DRAMEREL.ApplicationService.ViewModels.Pedido;

/// <summary>
/// A product group whose order ticket items print on the printer that holds it.
/// </summary>
public class ImpressoraComandaGrupoViewModel
{
    public Guid Id { get; set; }

    public Guid ProdutoGrupoId { get; set; }
}
