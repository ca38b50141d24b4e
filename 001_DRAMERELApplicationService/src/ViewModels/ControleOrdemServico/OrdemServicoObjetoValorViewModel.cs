using System;

namespace DRAMEREL.ApplicationService.ViewModels.ControleOrdemServico
{
    /// <summary>
    /// The object a service order is for, with a note about it.
    /// </summary>
    public class OrdemServicoObjetoValorViewModel
    {
        public Guid ObjetoValorId { get; set; }
        public string Observacao { get; set; }
    }
}
