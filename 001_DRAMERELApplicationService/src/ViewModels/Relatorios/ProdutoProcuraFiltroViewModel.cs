using DRAMEREL.Domain.Cadastros.Enums;
using System;

namespace DRAMEREL.ApplicationService.ViewModels.Relatorios
{
    /// <summary>
    /// Options of a product text search, passed on to ProdutoProcuraFiltroCommand.
    /// </summary>
    public class ProdutoProcuraFiltroViewModel
    {
        public EProdutoBusca ProdutoBusca { get; set; }
        public Guid TabelaPrecoId { get; set; }
        public bool Eliminado { get; set; }
        public Guid? ProdutoGrupoId { get; set; }
    }
}
