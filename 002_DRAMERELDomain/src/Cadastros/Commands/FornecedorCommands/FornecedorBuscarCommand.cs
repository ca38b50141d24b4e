/*
 * Holds the search criteria for suppliers: an id, a name, a CPF/CNPJ document and a city name, all
 * fixed in the constructor. Unlike the supplier update command, it does not derive from Command.
 */
using System;

namespace DRAMEREL.Domain.Cadastros.Commands.FornecedorCommands
{
    public class FornecedorBuscarCommand
    {
        public FornecedorBuscarCommand(Guid id, string nome, string cpfCnpj, string nomeCidade)
        {
            this.Id = id;
            this.Nome = nome;
            this.CpfCnpj = cpfCnpj;
            this.NomeCidade = nomeCidade;
        }

        public Guid Id { get; private set; }
        public string Nome { get; private set; }
        public string CpfCnpj { get; private set; }
        public string NomeCidade { get; private set; }      
    }
}
