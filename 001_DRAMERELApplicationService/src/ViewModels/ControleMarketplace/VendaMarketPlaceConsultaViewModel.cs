/*
 * One row of a marketplace sales listing: sale, marketplace account, status, note number, customer
 * and money totals.
 */
using DRAMEREL.Domain.ControleMarketPlace.Enums;
using DRAMEREL.Domain.Pedido.Enums;

namespace DRAMEREL.ApplicationService.ViewModels.ControleMarketplace;

public class VendaMarketPlaceConsultaViewModel
{
    public Guid VendaId { get; set; }
    public DateTime DataLancamento { get; set; }
    public EMarketPlace Marketplace { get; set; }
    public string NomeConta { get; set; }
    public EVendaMarketPlaceStatus Status { get; set; }
    public int NumeroNota { get; set; }
    public Guid ClienteId { get; set; }
    public string NomeCliente { get; set; }
    public string TotalLiquido { get; set; }
    public decimal TotalTaxa { get; set; }
    public decimal TotalComissao { get; set; }
    public string Observacao { get; set; }

}
