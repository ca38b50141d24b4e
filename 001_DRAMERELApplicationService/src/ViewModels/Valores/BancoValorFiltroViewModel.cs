using System;

namespace DRAMEREL.ApplicationService.ViewModels.Valores
{        
    /// <summary>
    /// Filters one bank account's entries by due and posting periods and an optional account group.
    /// </summary>
    public class BancoValorFiltroViewModel
    {
        public Guid BancoContaId { get; set; }
        public PeriodoDataViewModel Vencimento { get; set; }        
        public PeriodoDataViewModel Lancamento { get; set; }
        public Guid? ContaGrupoId { get; set; }
    }        
}
