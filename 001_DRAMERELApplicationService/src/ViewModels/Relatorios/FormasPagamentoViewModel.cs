using DRAMEREL.Domain.Valores.Enums;
using System.ComponentModel.DataAnnotations;

namespace DRAMEREL.ApplicationService.ViewModels.Relatorios
{
    /// <summary>
    /// Total received in one kind of value, mapped from FormasPagamentoViewCommand.
    /// </summary>
    public class FormasPagamentoViewModel
    {
        public EEspecieValor ValorEspecie { get; set; }

        [DisplayFormat(DataFormatString = "n2")]
        public decimal Valor { get; set; }
    }
}
