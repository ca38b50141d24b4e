using System;
using System.ComponentModel.DataAnnotations;

namespace DRAMEREL.ApplicationService.ViewModels.Cadastros
{
    /// <summary>
    /// Person data shared by customers, suppliers, employees, doctors and accountants. CpfCnpj is
    /// the bare document text; Cidade is filled only when the person is read with its city.
    /// </summary>
    public class PessoaViewModel
    {
        public PessoaViewModel()
        {
            Id = Guid.NewGuid();
        }

        [Key]
        public Guid Id { get; set; }
        public string Nome { get; set; }
        public string Apelido { get; set; }
        public DateTime? DataNascimento { get; set; }
        public string CpfCnpj { get; set; }
        public string Rg { get; set; }
        public string IE { get; set; }
        public string Logradouro { get; set; }
        public string Numero { get; set; }
        public string Bairro { get; set; }
        public string Complemento { get; set; }
        public Guid? CidadeId { get; set; }
        public CidadeViewModel Cidade { get; set; }
        public string Cep { get; set; }
        public string Email { get; set; }
        public string Telefone { get; set; }
        public string Celular { get; set; }
        public string Fax { get; set; }
    }
}
