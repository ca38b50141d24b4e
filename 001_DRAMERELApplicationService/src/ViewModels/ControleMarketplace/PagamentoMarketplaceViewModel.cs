/*
 * One payment of a marketplace sale: its kind, amount, card references and installment count.
 */
using DRAMEREL.Domain.Valores.Enums;

namespace DRAMEREL.ApplicationService.ViewModels.ControleMarketplace;

public class PagamentoMarketplaceViewModel
{
    public string Id { get; set; }
    public EEspecieValor FormaPagamento { get; set; }
    public decimal Valor { get; set; }
    public int Nsu { get; set; }
    public int Transacao { get; set; }
    public int Parcelas { get; set; }
}
