using DRAMEREL.Domain.Cadastros.Commands.ProdutoCommands;
using System.Collections.Generic;

namespace DRAMEREL.ApplicationService.ViewModels.Relatorios
{
    /// <summary>
    /// A product with its operations in date order.
    /// </summary>
    public class ProdutoHistoricoViewModel
    {
        public ProdutoBuscarCommand Produto { get; set; }
        public List<ProdutoHistoricoOperacaoViewModel> Operacoes { get; set; }
    }
}
