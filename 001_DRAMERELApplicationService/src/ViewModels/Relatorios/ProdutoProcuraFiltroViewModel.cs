using DRAMEREL.Domain.Autenticacao;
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
        // The search joins the products priced in this table: the active one unless the caller picks another.
        public Guid TabelaPrecoId { get; set; } = LoginCache.TabelaPrecoAtiva;
        public bool Eliminado { get; set; }
        public Guid? ProdutoGrupoId { get; set; }
    }
}
