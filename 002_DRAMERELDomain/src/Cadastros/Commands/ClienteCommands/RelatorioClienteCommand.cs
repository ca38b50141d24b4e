/*
 * Mutable row for a client report: id, name, address, city and UF, phone numbers and optional
 * birth date. Every property has a public setter and no logic.
 */
using System;

namespace DRAMEREL.Domain.Cadastros.Commands.ClienteCommands
{
    public class RelatorioClienteCommand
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
        public DateTime? DataNascimento { get; set; }
    }
}
