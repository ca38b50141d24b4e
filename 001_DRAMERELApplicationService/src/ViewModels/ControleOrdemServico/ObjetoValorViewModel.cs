using System;

namespace DRAMEREL.ApplicationService.ViewModels.ControleOrdemServico
{
    /// <summary>
    /// One identified object of a kind (a plate, a serial number), which a service order points
    /// to.
    /// </summary>
    public class ObjetoValorViewModel
    {
        public Guid Id { get; set; }
        public Guid ObjetoId { get; set; }
        public string Identificacao { get; set; }
        public string Observacao { get; set; }
    }
}
