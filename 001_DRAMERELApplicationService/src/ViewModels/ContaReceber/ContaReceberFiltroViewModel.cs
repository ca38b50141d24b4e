/*
 * Filter for receivables, with a company id, optional start and end bounds for the entry date and
 * for the due date shown as day/month/year, and a MostrarHaver switch.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace DRAMEREL.ApplicationService.ViewModels.ContaReceber
{
    public class ContaReceberFiltroViewModel
    {
        /// <summary>
        /// A byte, so company ids here range from 0 to 255.
        /// </summary>
        public byte EmpresaId { get; set; }
        [DisplayFormat(DataFormatString = "dd/MM/yyyy")]
        public DateTime? DataLancamentoInicial { get; set; }
        [DisplayFormat(DataFormatString = "dd/MM/yyyy")]
        public DateTime? DataLancamentoFinal { get; set; }
        [DisplayFormat(DataFormatString = "dd/MM/yyyy")]
        public DateTime? DataVencimentoInicial { get; set; }
        [DisplayFormat(DataFormatString = "dd/MM/yyyy")]
        public DateTime? DataVencimentoFinal { get; set; }
        public bool MostrarHaver { get; set; }
    }
}
