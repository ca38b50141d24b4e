using System;

namespace DRAMEREL.ApplicationService.ViewModels.Relatorios
{
    /// <summary>
    /// Merges a duplicate product into the correct one; mapped onto ProdutoUnificacaoCommand.
    /// </summary>
    public class ProdutoUnificacaoViewModel
    {
        public Guid ProdutoIdCorreto { get; set; }
        public Guid ProdutoIdEliminar { get; set; }
    }
}
