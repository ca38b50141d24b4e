using System;

namespace DRAMEREL.ApplicationService.ViewModels.Cadastros
{
    /// <summary>
    /// Person authorized to buy on a customer's account. A new one gets its own Id, which tells
    /// the customer update to insert it.
    /// </summary>
    public class AutorizadoViewModel
    {
        public AutorizadoViewModel()
        {
            Id = Guid.NewGuid();
        }

        public Guid Id { get; set; }
        public string NomeAutorizado { get; set; }
    }
}
