/*
 * Vehicle details for a sale: driver, vehicle, Km as a whole number, inventory and plate text.
 */
namespace DRAMEREL.ApplicationService.ViewModels.Pedido
{
    public class VendaVeiculoViewModel
    {
        public string? Motorista { get; set; }

        public string? Veiculo { get; set; }

        public long Km { get; set; }

        public string? Inventario { get; set; }

        public string? Placa { get; set; }
    }
}
