using DRAMEREL.Domain.ControleOrdemServico.Enums;
using System;

namespace DRAMEREL.ApplicationService.ViewModels.ControleOrdemServico
{
    /// <summary>
    /// A service order stage: its name, the status it stands for, its average duration and its
    /// colour.
    /// </summary>
    public class OrdemServicoStatusViewModel
    {
        public Guid Id { get; set; }
        public string Descricao { get; set; }
        public EStatusOrdemServico Status { get; set; }
        public TimeSpan TempoMedio { get; set; }
        public string CorStatus { get; set; }
    }
}
