using System;

namespace DRAMEREL.ApplicationService.ViewModels.Cadastros
{
    /// <summary>
    /// Trade reference given by a customer. A new one gets its own Id, which tells the customer
    /// update to insert it.
    /// </summary>
    public class ReferenciaComercialViewModel
    {
        public ReferenciaComercialViewModel()
        {
            Id = Guid.NewGuid();
        }

        public Guid Id { get; set; }
        public string NomeReferencia { get; set; }
    }
}
