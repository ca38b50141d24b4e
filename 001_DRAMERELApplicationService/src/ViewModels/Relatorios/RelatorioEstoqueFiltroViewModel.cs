using DRAMEREL.Domain.Cadastros.Enums;
using System;

namespace DRAMEREL.ApplicationService.ViewModels.Relatorios
{
    /// <summary>
    /// Filter of the stock report: the stock is rolled back to DataPosicao when it is before
    /// today, then kept or dropped by its sign according to TipoEstoque.
    /// </summary>
    public class RelatorioEstoqueFiltroViewModel
    {
        public byte EmpresaId { get; set; }
        public DateTime DataPosicao { get; set; }
        public Guid? ProdutoGrupoId { get; set; }
        public ETipoEstoque TipoEstoque { get; set; }
        public bool ApenasProdutoRevenda { get; set; }
    }
}
