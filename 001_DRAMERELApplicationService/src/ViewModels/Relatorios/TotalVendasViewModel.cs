using System.ComponentModel.DataAnnotations;

namespace DRAMEREL.ApplicationService.ViewModels.Relatorios
{
    /// <summary>
    /// A dashboard total, mapped from TotalVendasViewCommand; null when nothing was sold.
    /// </summary>
    public class TotalVendasViewModel
    {
        [DisplayFormat(DataFormatString = "n2")]
        public decimal? TotalLiquido { get; set; }
    }
}
