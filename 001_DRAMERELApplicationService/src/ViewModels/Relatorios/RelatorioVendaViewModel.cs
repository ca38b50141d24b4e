/*
 * Holds one sale of the sales report, with customer and employee by id and name and its money
 * totals shown to two decimals.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace DRAMEREL.ApplicationService.ViewModels.Relatorios
{
    /// <summary>
    /// One sale of the sales report, mapped from RelatorioVendaViewCommand.
    /// </summary>
    public class RelatorioVendaViewModel
    {
        public Guid VendaId { get; set; }
        public Guid ClienteId { get; set; }
        public string ClienteNome { get; set; }
        public Guid FuncionarioId { get; set; }
        public string FuncionarioNome { get; set; }

        [DisplayFormat(DataFormatString = "n2")]
        public decimal TotalProdutos { get; set; }

        [DisplayFormat(DataFormatString = "n2")]
        public decimal TotalDesconto { get; set; }

        [DisplayFormat(DataFormatString = "n2")]
        public decimal TotalAcrescimo { get; set; }

        [DisplayFormat(DataFormatString = "n2")]
        public decimal TotalLiquido { get; set; }

        /// <summary>
        /// The '/' in a custom format is replaced by the culture's date separator; the time of day
        /// stays in the value but is not shown.
        /// </summary>
        [DisplayFormat(DataFormatString = "dd/MM/yyyy")]
        public DateTime DataLancamento { get; set; }

        public string Observacao { get; set; }
    }
}
