/*
 * Carries the criteria of the service order search, with the two dates shown as day, month and
 * year without the time.
 */
using DRAMEREL.Domain.ControleOrdemServico.Enums;
using System;
using System.ComponentModel.DataAnnotations;

namespace DRAMEREL.ApplicationService.ViewModels.ControleOrdemServico
{
    /// <summary>
    /// Filter of the service order search; each null criterion is left open.
    /// </summary>
    public class OrdemServicoConsultaFiltroViewModel
    {
        [DisplayFormat(DataFormatString = "dd/MM/yyyy")]
        public DateTime? DataInicial { get; set; }
        [DisplayFormat(DataFormatString = "dd/MM/yyyy")]
        public DateTime? DataFinal { get; set; }
        public Guid? OrdemServicoStatusId { get; set; }
        public Guid? ClienteId { get; set; }
        public Guid? FuncionarioId { get; set; }
        /// <summary>
        /// Status is not nullable, so unlike the other criteria it always holds a value, the enum's
        /// default when nothing was set.
        /// </summary>
        public EStatusOrdemServico Status { get; set; }
        public Guid? ObjetoValorId { get; set; }
    }
}
