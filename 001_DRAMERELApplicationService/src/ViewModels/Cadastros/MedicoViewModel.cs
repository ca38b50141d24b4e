using System;
using System.ComponentModel.DataAnnotations;

namespace DRAMEREL.ApplicationService.ViewModels.Cadastros
{
    /// <summary>
    /// Doctor with its person data and CRM registration.
    /// </summary>
    public class MedicoViewModel
    {
        public MedicoViewModel()
        {
            Id = Guid.NewGuid();
        }

        [Key]
        public Guid Id { get; set; }
        public PessoaViewModel Pessoa { get; set; }
        public string CRM { get; set; }
        public string Observacao { get; set; }
    }
}
