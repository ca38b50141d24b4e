/*
 * Read-only projection of a person for lookups: Id, CPF/CNPJ text, name and city name. Unlike the
 * other person commands, it does not derive from Command.
 */
using System;

namespace DRAMEREL.Domain.Cadastros.Commands.PessoaCommands
{
    public class PessoaBuscarViewCommand
    {
        public PessoaBuscarViewCommand(Guid id, string cpfCnpj, string nome, string nomeCidade)
        {
            Id = id;
            CpfCnpj = cpfCnpj;
            Nome = nome;
            NomeCidade = nomeCidade;
        }

        public Guid Id { get; private set; }
        public string CpfCnpj { get; private set; }
        public string Nome { get; private set; }
        public string NomeCidade { get; private set; }
    }
}
