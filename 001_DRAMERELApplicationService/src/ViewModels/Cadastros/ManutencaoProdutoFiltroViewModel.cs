using System;
using System.Collections.Generic;

namespace DRAMEREL.ApplicationService.ViewModels.Cadastros
{
    /// <summary>
    /// Selects the products shown for bulk maintenance, with the same criteria as the product
    /// filter of the repository; a null id does not filter.
    /// </summary>
    public class ManutencaoProdutoFiltroViewModel
    {
        public Guid? FornecedorId { get; set; }
        public Guid? ProdutoGrupoId { get; set; }
        public Guid? ProdutoGrupoPaiId { get; set; }
        public Guid? ProdutoMarcaId { get; set; }
        public List<Guid> ProdutoSubgrupoIds { get; set; } = new List<Guid>();
        public bool ProdutosEliminados { get; set; }
        public bool ApenasProdutosComEstoque { get; set; }
        public bool ApenasProdutosBalanca { get; set; }
    }
}
