using System;

namespace DRAMEREL.ApplicationService.ViewModels.Relatorios.Clientes
{
    /// <summary>
    /// Filter of the customer report, mapped onto RelatorioClienteFiltroCommand; the birthday
    /// bounds select customers born between those days.
    /// </summary>
    public class RelatorioClienteFiltroViewModel
    {
        public DateTime? AniversarianteInicial { get; set; }
        public DateTime? AniversarianteFinal { get; set; }
        public Guid? CidadeId { get; set; }
        public Guid? IndicacaoMarketingId { get; set; }
    }
}
