using DRAMEREL.Domain.Core.Commands;
using System;

namespace DRAMEREL.Domain.Pedido.Commands.RelatorioCommands
{
    /// <summary>
    /// Filter of the counter/delivery report of one product group.
    /// </summary>
    public class RelatorioEntregaProdutoFiltroCommand
    {
        public Guid ProdutoGrupoId { get; set; }
        public PeriodoDatasCommand Periodo { get; set; }
    }
}
