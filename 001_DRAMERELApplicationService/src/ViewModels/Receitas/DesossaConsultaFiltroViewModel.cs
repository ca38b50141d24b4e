using System;

namespace DRAMEREL.ApplicationService.ViewModels.Receitas
{
    /// <summary>
    /// Filter of the deboning search: a piece (null for all) and a period.
    /// </summary>
    public class DesossaConsultaFiltroViewModel
    {
        public Guid? DesossaPecaId { get; set; }
        public PeriodoDataViewModel Periodo { get; set; }
    }
}
