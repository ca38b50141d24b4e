using System;
using System.ComponentModel.DataAnnotations;

namespace DRAMEREL.ApplicationService.ViewModels.Cadastros
{
    /// <summary>
    /// Employee with its person data, card number, admission date, PIS number, salary and
    /// optional category.
    /// </summary>
    public class FuncionarioViewModel
    {
        public FuncionarioViewModel()
        {
            Id = Guid.NewGuid();
        }

        [Key]
        public Guid Id { get; set; }
        public PessoaViewModel Pessoa { get; set; }
        public string NumeroCartao { get; set; }
        public DateTime? DataAdmissao { get; set; }
        public string NumeroPis { get; set; }
        public decimal Salario { get; set; }
        public string Observacao { get; set; }
        public Guid? FuncionarioTipoId { get; set; }
    }
}
