/*
 * Shared base for the person commands. The constructor copies the seventeen incoming values into
 * properties, and the nickname fallback is its only transformation. The protected setters let only
 * derived commands change these values later. PessoaCommandHandler reads these properties to build
 * a Pessoa entity.
 */
using System;
using DRAMEREL.Domain.Core.Commands;

namespace DRAMEREL.Domain.Cadastros.Commands.PessoaCommands
{
    public abstract class BasePessoaCommand : Command
    {
        public BasePessoaCommand(Guid id, string nome, string apelido, DateTime? dataNascimento, string cpfCnpj, string rg,
            string iE, string logradouro, string numero, string bairro, string complemento, Guid? cidadeId,
            string cep, string email, string telefone,
            string celular, string fax)
        {
            Id = id;
            Nome = nome;
            // A null or empty nickname takes the name instead: nome "Loja Central" with apelido ""
            // gives Apelido "Loja Central". A whitespace-only apelido is kept as it is.
            Apelido = string.IsNullOrEmpty(apelido) ? nome : apelido;
            DataNascimento = dataNascimento;
            CpfCnpj = cpfCnpj;
            Rg = rg;
            IE = iE;
            Logradouro = logradouro;
            Numero = numero;
            Bairro = bairro;
            Complemento = complemento;
            CidadeId = cidadeId;
            Cep = cep;
            Email = email;
            Telefone = telefone;
            Celular = celular;
            Fax = fax;
        }

        public Guid Id { get; protected set; }
        public string Nome { get; protected set; }
        public string Apelido { get; protected set; }
        public DateTime? DataNascimento { get; protected set; }
        /// <summary>
        /// Kept as a raw string here; the handler wraps it in a CPFCNPJ value object when it builds
        /// the entity.
        /// </summary>
        public string CpfCnpj { get; protected set; }
        public string Rg { get; protected set; }
        public string IE { get; protected set; }
        public string Logradouro { get; protected set; }
        public string Numero { get; protected set; }
        public string Bairro { get; protected set; }
        public string Complemento { get; protected set; }
        public Guid? CidadeId { get; protected set; } 
        public string Cep { get; protected set; }
        public string Email { get; protected set; }
        public string Telefone { get; protected set; }
        public string Celular { get; protected set; }
        public string Fax { get; protected set; }
    }
}
