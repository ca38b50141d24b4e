using System;

namespace DRAMEREL.ApplicationService.ViewModels.RelatorioTabelaPreco
{
    /// <summary>
    /// Price table report filter. The groups map onto TabelaPrecoFiltroCommand; Acrescimo is a
    /// percentage markup applied by the service, so 10 raises every price by 10%.
    /// </summary>
    public class TabelaPrecoFiltroViewModel
    {
        public Guid? ProdutoGrupoId { get; set; }
        public Guid? ProdutoGrupoPaiId { get; set; }
        public decimal Acrescimo { get; set; }
    }
}
