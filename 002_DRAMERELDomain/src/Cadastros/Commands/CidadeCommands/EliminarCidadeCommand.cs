/*
 * A Cidade command carrying only a Guid, stored in the Id member inherited from BaseCidadeCommand.
 */
using System;
using System.Linq.Expressions;
using DRAMEREL.Domain.Cadastros.Entities;

namespace DRAMEREL.Domain.Cadastros.Commands.CidadeCommands
{
    public class EliminarCidadeCommand : BaseCidadeCommand
    {
        public EliminarCidadeCommand(Guid id)
        {
            Id = id;
        }
    }
}
