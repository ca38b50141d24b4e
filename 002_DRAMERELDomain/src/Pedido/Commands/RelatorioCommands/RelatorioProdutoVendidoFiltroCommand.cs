using DRAMEREL.Domain.Core.Commands;
using DRAMEREL.Domain.Pedido.Enums;
using System;

namespace DRAMEREL.Domain.Pedido.Commands.RelatorioCommands
{
    /// <summary>
    /// Filter of the best/worst selling products report; a Limite of 0 or less lists every product.
    /// </summary>
    public class RelatorioProdutoVendidoFiltroCommand
    {
        public PeriodoDatasCommand Periodo { get; set; }
        public Guid? FornecedorId { get; set; }
        public Guid? ProdutoGrupoId { get; set; }
        public ETipoRelatorioProdutoVendido Tipo { get; set; }
        public int Limite { get; set; }
    }
}
