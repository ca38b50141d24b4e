namespace DRAMEREL.ApplicationService.ViewModels.ControleMarketplace;

/// <summary>
/// The buyer of a marketplace sale as the marketplace gives it; Id is the marketplace's own key.
/// </summary>
public class ClienteVendaMarketplaceViewModel
{
    public string Id { get; set; }
    public string Nome { get; set; }
    public string CpfCnpj { get; set; }
    public string Email { get; set; }
    public string Telefone { get; set; }
}
