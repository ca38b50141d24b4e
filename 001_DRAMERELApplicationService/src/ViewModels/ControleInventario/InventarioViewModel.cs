/*
 * An inventory header with its product lines.
 */
using System;

namespace DRAMEREL.ApplicationService.ViewModels.ControleInventario
{
    public class InventarioViewModel 
    {
        public Guid Id { get; set; }
        public DateTime DataInventario { get; set; }
        public Guid FuncionarioId { get; set; }
        /// <summary>
        /// Not initialized here, so it is null until assigned.
        /// </summary>
        public List<InventarioProdutoViewModel> Produtos { get; set; }

    }
}
