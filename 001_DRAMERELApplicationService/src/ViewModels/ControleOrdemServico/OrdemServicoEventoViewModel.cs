using System;
using System.ComponentModel.DataAnnotations;

namespace DRAMEREL.ApplicationService.ViewModels.ControleOrdemServico
{
    /// <summary>
    /// A new event of a service order: the stage it moves to, a note and the expected end.
    /// </summary>
    public class OrdemServicoEventoViewModel
    {
        public Guid OrdemServicoId { get; set; }
        public Guid OrdemServicoStatusId { get; set; }
        public string Observacao { get; set; }
        [DisplayFormat(DataFormatString = "dd/MM/yyyy HH:mm")]
        public DateTime PrevisaoConclusao { get; set; }
    }
}
