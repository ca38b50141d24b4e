/*
 * Carries one client row for search results: Id, Nome, CpfCnpj, Logradouro, Numero, NomeCidade and
 * DescontoPadrao. All are set once by the constructor, and the class does not derive from Command.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace DRAMEREL.Domain.Cadastros.Commands.ClienteCommands
{
    public class ClienteBuscarCommand
    {
        public ClienteBuscarCommand(Guid id, string nome, string cpfCnpj, string logradouro, string numero, string nomeCidade, decimal descontoPadrao)
        {
            Id = id;
            Nome = nome;
            CpfCnpj = cpfCnpj;
            Logradouro = logradouro;
            Numero = numero;
            NomeCidade = nomeCidade;
            DescontoPadrao = descontoPadrao;
        }

        /// <summary>
        /// The DataAnnotations [Key] attribute marks Id as the identifying property for any
        /// framework that reads that attribute.
        /// </summary>
        [Key]
        public Guid Id { get; private set; }
        public string Nome { get; private set; }
        public string Logradouro { get; private set; }
        public string Numero { get; private set; }
        public string CpfCnpj { get; private set; }
        public string NomeCidade { get; private set; }
        public decimal DescontoPadrao { get; private set; }

    }
}
