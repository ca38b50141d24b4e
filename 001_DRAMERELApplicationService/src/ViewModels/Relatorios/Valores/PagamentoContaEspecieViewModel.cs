using DRAMEREL.Domain.Valores.Enums;
using System.ComponentModel.DataAnnotations;

namespace DRAMEREL.ApplicationService.ViewModels.Relatorios.Valores
{
    /// <summary>
    /// Amount paid from one account group in one kind of value, mapped from
    /// PagamentoContaEspecieCommand.
    /// </summary>
    public class PagamentoContaEspecieViewModel
    {
        public string NomeGrupo { get; set; }

        [DisplayFormat(DataFormatString = "n2")]
        public decimal Valor { get; set; }

        public EEspecieValor ValorEspecie { get; set; }
    }
}
