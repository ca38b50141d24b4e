/*
 * One row of an inventory search: id, date and employee name.
 */
using System;

namespace DRAMEREL.ApplicationService.ViewModels.ControleInventario
{
    public class InventarioBuscarViewModel
    {
        public Guid Id { get; set; }
        public DateTime DataInventario { get; set; }
        public string NomeFuncionario { get; set; }

    }
}
