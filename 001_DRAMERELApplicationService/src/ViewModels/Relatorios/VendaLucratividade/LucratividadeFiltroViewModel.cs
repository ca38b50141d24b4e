using System;

namespace DRAMEREL.ApplicationService.ViewModels.Relatorios.VendaLucratividade
{
    /// <summary>
    /// Filter of the sales profitability report, mapped onto LucratividadeFiltroViewCommand; both
    /// dates are required and the service sets EmpresaId from the login.
    /// </summary>
    public class LucratividadeFiltroViewModel
    {
        public DateTime? DataInicial { get; set; }
        public DateTime? DataFinal { get; set; }
        public Guid? CaixaId { get; set; }
        public Guid? ProdutoGrupoId { get; set; }
        public Guid? ProdutoGrupoPaiId { get; set; }
        public byte EmpresaId { get; set; }
        public Guid? FuncionarioId { get; set; }
        public Guid? FornecedorId { get; set; }
    }
}
