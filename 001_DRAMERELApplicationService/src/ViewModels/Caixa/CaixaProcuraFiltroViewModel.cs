using System;

namespace DRAMEREL.ApplicationService.ViewModels.Caixa
{
    /// <summary>
    /// Filter for closed register shifts; mapped to CaixaProcuraFiltroCommand.
    /// </summary>
    public class CaixaProcuraFiltroViewModel
    {
        public byte EmpresaId { get; set; }
        public DateTime? DataInicial { get; set; }
        public DateTime? DataFinal { get; set; }
        public Guid? FuncionarioId { get; set; }
    }
}
