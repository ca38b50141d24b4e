using System;
using System.ComponentModel.DataAnnotations;

namespace DRAMEREL.ApplicationService.ViewModels.Cadastros
{
    /// <summary>
    /// How a customer came to know the store.
    /// </summary>
    public class ClienteIndicacaoMarketingViewModel
    {
        public ClienteIndicacaoMarketingViewModel()
        {
            Id = Guid.NewGuid();
        }

        [Key]
        public Guid Id { get; set; }
        public string Indicacao { get; set; }
    }
}
