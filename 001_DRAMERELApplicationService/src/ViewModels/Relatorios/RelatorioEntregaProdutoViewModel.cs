using System.ComponentModel.DataAnnotations;

namespace DRAMEREL.ApplicationService.ViewModels.Relatorios
{
    /// <summary>
    /// One product of the delivered-products report, totalled over all sales and split between
    /// counter and delivery; mapped from RelatorioEntregaProdutoCommand.
    /// </summary>
    public class RelatorioEntregaProdutoViewModel
    {
        public string NomeProduto { get; set; }
        public string Indicacao { get; set; }
        public decimal Quantidade { get; set; }

        [DisplayFormat(DataFormatString = "n2")]
        public decimal TotalLiquido { get; set; }

        public decimal QuantidadeBalcao { get; set; }

        [DisplayFormat(DataFormatString = "n2")]
        public decimal TotalLiquidoBalcao { get; set; }

        public decimal QuantidadeEntrega { get; set; }

        [DisplayFormat(DataFormatString = "n2")]
        public decimal TotalLiquidoEntrega { get; set; }
    }
}
