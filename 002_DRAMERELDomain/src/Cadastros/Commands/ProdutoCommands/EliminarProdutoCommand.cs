/*
 * Command carrying a Guid, stored in the Id inherited from BaseProdutoCommand.
 */
using System;

namespace DRAMEREL.Domain.Cadastros.Commands.ProdutoCommands
{
    public class EliminarProdutoCommand : BaseProdutoCommand
    {
        public EliminarProdutoCommand(Guid id)
        {
            Id = id;
        }
    }
}
