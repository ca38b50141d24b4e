using DRAMEREL.Domain.Pedido.Enums;
using System;

namespace DRAMEREL.ApplicationService.ViewModels.Relatorios
{
    /// <summary>
    /// Sales filter shared by the dashboard, the sales reports and the sold-by-tax report. The
    /// dashboard maps it onto ProdutosVendidosFiltroViewCommand; the sales reports pass its
    /// fields to FiltroVendaCommand.
    /// </summary>
    public class ProdutosVendidosFiltroViewModel
    {
        public byte EmpresaId { get; set; }
        public DateTime? DataInicial { get; set; }
        public DateTime? DataFinal { get; set; }
        public Guid? ProdutoGrupoId { get; set; }
        public Guid? ClienteId { get; set; }
        public Guid? FuncionarioId { get; set; }
        public Guid? CidadeId { get; set; }
        public ECanalVendaOrigem CanalOrigem { get; set; }
    }
}
