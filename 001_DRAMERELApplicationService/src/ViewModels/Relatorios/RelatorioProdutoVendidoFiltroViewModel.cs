/*
 * Holds the sold-products report filter as posted from the form, with optional supplier and group,
 * a report kind and a row limit.
 */
using DRAMEREL.Domain.Pedido.Enums;
using System;

namespace DRAMEREL.ApplicationService.ViewModels.Relatorios
{
    /// <summary>
    /// Filter of the sold-products report, mapped onto RelatorioProdutoVendidoFiltroCommand.
    /// </summary>
    public class RelatorioProdutoVendidoFiltroViewModel
    {
        public PeriodoDataViewModel Periodo { get; set; }
        /// <summary>
        /// Nullable, so the form can leave it unset; ProdutoGrupoId below works the same way.
        /// </summary>
        public Guid? FornecedorId { get; set; }
        public Guid? ProdutoGrupoId { get; set; }
        public ETipoRelatorioProdutoVendido Tipo { get; set; }
        public int Limite { get; set; }
    }
}
