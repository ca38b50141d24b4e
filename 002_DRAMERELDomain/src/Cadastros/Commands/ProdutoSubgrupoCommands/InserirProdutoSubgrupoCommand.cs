/*
 * Insert message for a product subgroup. The caller supplies the Guid, and the handler validates
 * the name through the entity.
 */
using DRAMEREL.Domain.Core.Commands;
using System;

namespace DRAMEREL.Domain.Cadastros.Commands.ProdutoSubgrupoCommands
{
    public class InserirProdutoSubgrupoCommand : Command
    {
        public InserirProdutoSubgrupoCommand(Guid id, string nomeSubgrupo)
        {
            Id = id;
            NomeSubgrupo = nomeSubgrupo;
        }

        public Guid Id { get; private set; }
        public string NomeSubgrupo { get; private set; }
    }
}
