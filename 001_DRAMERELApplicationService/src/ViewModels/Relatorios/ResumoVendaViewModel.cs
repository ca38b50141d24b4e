/*
 * Holds one employee's sales for one month, with one column per kind of payment plus a total, each
 * shown to two decimals.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace DRAMEREL.ApplicationService.ViewModels.Relatorios
{
    /// <summary>
    /// Sales of one employee in one month, split by kind of payment; mapped from
    /// ResumoValoresVendaCommand.
    /// </summary>
    public class ResumoVendaViewModel
    {
        public Guid FuncionarioId { get; set; }
        /// <summary>
        /// MesAno is plain text, so it is shown as given and, if sorted, orders alphabetically
        /// rather than by date.
        /// </summary>
        public string MesAno { get; set; }
        public string Nome { get; set; }

        [DisplayFormat(DataFormatString = "n2")]
        public decimal Dinheiro { get; set; }

        [DisplayFormat(DataFormatString = "n2")]
        public decimal Cheque { get; set; }

        [DisplayFormat(DataFormatString = "n2")]
        public decimal Cartao { get; set; }

        [DisplayFormat(DataFormatString = "n2")]
        public decimal Prazo { get; set; }

        [DisplayFormat(DataFormatString = "n2")]
        public decimal Bancario { get; set; }

        /// <summary>
        /// Total is a stored value here, not computed from the columns above.
        /// </summary>
        [DisplayFormat(DataFormatString = "n2")]
        public decimal Total { get; set; }
    }
}
