/*
 * Command that names one production record to delete by its id, which is fixed at construction.
 */
using DRAMEREL.Domain.Core.Commands;
using System;

namespace DRAMEREL.Domain.Receitas.Commands.ReceitaCommands
{
    public class EliminarProducaoCommand : Command
    {
        public EliminarProducaoCommand(Guid producaoId)
        {
            ProducaoId = producaoId;
        }

        public Guid ProducaoId { get; private set; }
    }
}
