using System;

namespace DRAMEREL.ApplicationService.ViewModels.ControleOrcamento
{
    /// <summary>
    /// Filter of the quote search; mapped to OrcamentoFiltroCommand. Every field is optional.
    /// </summary>
    public class OrcamentoFiltroViewModel
    {
        public DateTime? DataInicial { get; set; }
        public DateTime? DataFinal { get; set; }
        public Guid? ClienteId { get; set; }
        public Guid? FuncionarioId { get; set; }
    }
}
