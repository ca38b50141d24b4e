using System.ComponentModel.DataAnnotations;

namespace DRAMEREL.ApplicationService.ViewModels.Relatorios
{
    /// <summary>
    /// A labelled sales amount for the dashboard charts, mapped from DadosVendaViewCommand.
    /// </summary>
    public class DadosVendaViewModel
    {
        public string Descricao { get; set; }

        [DisplayFormat(DataFormatString = "n2")]
        public decimal Valor { get; set; }
    }
}
