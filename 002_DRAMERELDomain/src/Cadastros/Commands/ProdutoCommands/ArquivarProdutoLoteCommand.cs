/*
 * Command carrying only a Guid, set once in the constructor and read-only outside the class.
 */
using System;
using DRAMEREL.Domain.Core.Commands;

namespace DRAMEREL.Domain.Cadastros.Commands.ProdutoCommands
{
    public class ArquivarProdutoLoteCommand : Command
    {
        public ArquivarProdutoLoteCommand(Guid id)
        {
            Id = id;
        }

        public Guid Id { get; private set; }
    }
}
