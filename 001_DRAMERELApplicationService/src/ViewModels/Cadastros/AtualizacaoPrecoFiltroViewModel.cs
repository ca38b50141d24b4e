using System;
using System.Collections.Generic;

namespace DRAMEREL.ApplicationService.ViewModels.Cadastros
{
    /// <summary>
    /// Selects the products whose prices are to be updated by group and subgroup; both lists start
    /// empty.
    /// </summary>
    public class AtualizacaoPrecoFiltroViewModel
    {
        public List<Guid> ProdutoGrupoIds { get; set; } = new List<Guid>();
        public List<Guid> ProdutoSubgrupoIds { get; set; } = new List<Guid>();
    }
}
