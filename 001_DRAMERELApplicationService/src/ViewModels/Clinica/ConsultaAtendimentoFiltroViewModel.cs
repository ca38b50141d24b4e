using System;

namespace DRAMEREL.ApplicationService.ViewModels.Clinica
{
    /// <summary>
    /// Filter of the visit search; a null customer or patient leaves that criterion open.
    /// </summary>
    public class ConsultaAtendimentoFiltroViewModel
    {
        public PeriodoDataViewModel Periodo { get; set; }
        public Guid? ClienteId { get; set; }
        public Guid? PacienteId { get; set; }
    }
}
