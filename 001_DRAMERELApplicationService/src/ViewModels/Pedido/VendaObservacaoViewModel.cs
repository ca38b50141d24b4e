/*
 * Carries an optional free-text note for a sale.
 */
namespace DRAMEREL.ApplicationService.ViewModels.Pedido
{
    public class VendaObservacaoViewModel
    {
        public string? Observacao { get; set; }
    }
}
