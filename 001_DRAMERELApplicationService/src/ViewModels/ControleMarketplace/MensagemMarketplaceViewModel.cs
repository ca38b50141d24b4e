/*
 * One message on a marketplace order: id, user and text.
 */
namespace DRAMEREL.ApplicationService.ViewModels.ControleMarketplace
{
    public class MensagemMarketplaceViewModel
    {
        public string Id { get; set; }
        public string Usuario { get; set; }
        public string Mensagem { get; set; }
    }
}
