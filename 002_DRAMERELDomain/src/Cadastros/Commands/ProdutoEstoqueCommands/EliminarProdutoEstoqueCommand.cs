/*
 * Command holding a Guid; the constructor writes it into Id, which comes from
 * BaseProdutoEstoqueCommand.
 */
using System;
using DRAMEREL.Domain.Core.Commands;

namespace DRAMEREL.Domain.Cadastros.Commands.ProdutoEstoqueCommands
{
    public class EliminarProdutoEstoqueCommand : BaseProdutoEstoqueCommand
    {
        public EliminarProdutoEstoqueCommand(Guid id)
        {
            Id = id;
        }
    }
}
