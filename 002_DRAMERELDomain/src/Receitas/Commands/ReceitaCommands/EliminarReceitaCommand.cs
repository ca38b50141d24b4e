/*
 * Command naming one recipe to delete by id; the id is set only through the constructor.
 */
using DRAMEREL.Domain.Core.Commands;
using System;

namespace DRAMEREL.Domain.Receitas.Commands.ReceitaCommands
{
    public class EliminarReceitaCommand : Command
    {
        public EliminarReceitaCommand(Guid receitaId)
        {
            ReceitaId = receitaId;
        }

        public Guid ReceitaId { get; private set; }
    }
}
