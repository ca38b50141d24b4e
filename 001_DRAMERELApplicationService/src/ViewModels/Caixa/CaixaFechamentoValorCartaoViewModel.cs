using DRAMEREL.Domain.Valores.Enums;

namespace DRAMEREL.ApplicationService.ViewModels.Caixa
{
    /// <summary>
    /// Card amount of one card type (credit, debit…).
    /// </summary>
    public class CaixaFechamentoValorCartaoViewModel
    {
        public ETipoCartao TipoCartao { get; set; }
        public decimal Valor { get; set; }
    }
}
