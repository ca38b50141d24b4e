/*
 * Passes the id and subgroup name unchanged to the insert command's constructor and adds no
 * members.
 */
using System;

namespace DRAMEREL.Domain.Cadastros.Commands.ProdutoSubgrupoCommands
{
    public class AtualizarProdutoSubgrupoCommand : InserirProdutoSubgrupoCommand
    {
        public AtualizarProdutoSubgrupoCommand(Guid id, string nomeSubgrupo)
            : base(id, nomeSubgrupo)
        {
        }
    }
}
