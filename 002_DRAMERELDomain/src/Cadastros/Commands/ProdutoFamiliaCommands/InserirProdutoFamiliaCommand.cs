/*
 * Carries the id and name used to create a product family; both are fixed at construction.
 */
using DRAMEREL.Domain.Core.Commands;
using System;

namespace DRAMEREL.Domain.Cadastros.Commands.ProdutoFamiliaCommands
{
    public class InserirProdutoFamiliaCommand : Command
    {
        public InserirProdutoFamiliaCommand(Guid id, string nome)
        {
            Id = id;
            Nome = nome;
        }

        public Guid Id { get; private set; }
        public string Nome { get; private set; }
    }
}
