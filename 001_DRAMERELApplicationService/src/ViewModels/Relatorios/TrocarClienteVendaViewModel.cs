using System;

namespace DRAMEREL.ApplicationService.ViewModels.Relatorios
{
    /// <summary>
    /// Moves a sale to another customer.
    /// </summary>
    public class TrocarClienteVendaViewModel
    {
        public Guid VendaId { get; set; }
        public Guid ClienteId { get; set; }
    }
}
