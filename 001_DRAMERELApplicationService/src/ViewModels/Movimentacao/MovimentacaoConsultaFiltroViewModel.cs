/*
 * Filter for querying stock movements by a date range and an optional group. A new instance starts
 * with a range covering the last two months up to today, so a query can run without the user
 * picking dates.
 */
using DRAMEREL.Domain.ControleFiscal.Enums;
using System.ComponentModel.DataAnnotations;

namespace DRAMEREL.ApplicationService.ViewModels.Movimentacao
{
    public class MovimentacaoConsultaFiltroViewModel
    {
        public MovimentacaoConsultaFiltroViewModel()
        {
            // DateTime.Today has no time part, so both bounds fall at midnight. AddMonths moves to
            // the last valid day when the same day does not exist two months back.
            DataInicial = DateTime.Today.AddMonths(-2);
            DataFinal = DateTime.Today;
        }

        [DisplayFormat(DataFormatString = "dd/MM/yyyy")]
        public DateTime DataInicial { get; set; }

        [DisplayFormat(DataFormatString = "dd/MM/yyyy")]
        public DateTime DataFinal { get; set; }

        /// <summary>
        /// Nullable, so the filter can be left without a group.
        /// </summary>
        public Guid? MovimentacaoGrupoId { get; set; }
    }
}
