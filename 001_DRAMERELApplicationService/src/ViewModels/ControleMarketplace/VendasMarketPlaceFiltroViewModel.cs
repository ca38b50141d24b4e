/*
 * Filter for marketplace sales. Each nullable field left null means no value was given. Status is
 * not nullable, so it is always sent, holding the enum's zero value when unset.
 */
using DRAMEREL.Domain.Pedido.Enums;

namespace DRAMEREL.ApplicationService.ViewModels.ControleMarketplace;

public class VendasMarketPlaceFiltroViewModel
{
    public DateTime? DataInicial { get; set; }
    public DateTime? DataFinal { get; set; }
    public Guid? ClienteId { get; set; }
    public Guid? FuncionarioId { get; set; }
    public Guid? MarketPlaceId { get; set; }
    public EVendaMarketPlaceStatus Status { get; set; }
}
