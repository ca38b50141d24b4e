/*
 * Sets the inherited Id from a string argument rather than a Guid.
 */
using System;

namespace DRAMEREL.Domain.Cadastros.Commands.UnidadeCommands
{
    public class EliminarUnidadeCommand : BaseUnidadeCommand
    {
        public EliminarUnidadeCommand(String id)
        {
            this.Id = id;
        }

    }
}
