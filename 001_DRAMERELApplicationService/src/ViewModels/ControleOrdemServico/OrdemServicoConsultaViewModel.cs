/*
 * Holds one service order row for display: its identity, the sale behind it, its dates, the
 * customer and employee names, the latest event and the stage colour. The attributes give
 * day-first date formats, with the time shown only on the expected completion.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace DRAMEREL.ApplicationService.ViewModels.ControleOrdemServico
{
    /// <summary>
    /// One row of the service order search, with its last event and total.
    /// </summary>
    public class OrdemServicoConsultaViewModel
    {
        public Guid OrdemServicoId { get; set; }
        public Guid VendaId { get; set; }
        [DisplayFormat(DataFormatString = "dd/MM/yyyy")]
        public DateTime DataLancamento { get; set; }
        [DisplayFormat(DataFormatString = "dd/MM/yyyy")]
        public DateTime? DataFaturamento { get; set; }
        [DisplayFormat(DataFormatString = "dd/MM/yyyy")]
        public DateTime? DataLimite { get; set; }
        public Guid ClienteId { get; set; }
        public string NomeCliente { get; set; }
        public string NomeFuncionario { get; set; }
        public string UltimoEventoStatus { get; set; }
        [DisplayFormat(DataFormatString = "dd/MM/yyyy HH:mm")]
        public DateTime? PrevisaoConclusao { get; set; }
        public string UltimoEventoObservacao { get; set; }
        /// <summary>
        /// Unlike the dates, TotalLiquido has no DisplayFormat, so it is shown in the default
        /// decimal format.
        /// </summary>
        public decimal TotalLiquido { get; set; }
        public string CorStatus { get; set; }
        public bool TemReceitaOptica { get; set; }
    }
}
