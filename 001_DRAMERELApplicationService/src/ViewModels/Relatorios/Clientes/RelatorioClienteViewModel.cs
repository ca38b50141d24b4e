using System;
using System.ComponentModel.DataAnnotations;

namespace DRAMEREL.ApplicationService.ViewModels.Relatorios.Clientes
{
    /// <summary>
    /// A customer with address and phones, for the customer report and customer labels; mapped
    /// from RelatorioClienteCommand.
    /// </summary>
    public class RelatorioClienteViewModel
    {
        public Guid Id { get; set; }
        public string Nome { get; set; }
        public string Logradouro { get; set; }
        public string Numero { get; set; }
        public string Complemento { get; set; }
        public string Bairro { get; set; }
        public string NomeCidade { get; set; }
        public string UF { get; set; }
        public string Cep { get; set; }
        public string Telefone { get; set; }
        public string Celular { get; set; }

        [DisplayFormat(DataFormatString = "dd/MM/yyyy")]
        public DateTime? DataNascimento { get; set; }
    }
}
