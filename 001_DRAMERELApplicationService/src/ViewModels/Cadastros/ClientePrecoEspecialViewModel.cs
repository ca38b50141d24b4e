using System;

namespace DRAMEREL.ApplicationService.ViewModels.Cadastros
{
    /// <summary>
    /// Sale price of a product that applies to one customer only.
    /// </summary>
    public class ClientePrecoEspecialViewModel
    {
        public Guid ClienteId { get; set; }
        public decimal PrecoVenda { get; set; }
    }
}
