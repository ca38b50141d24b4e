/*
 * Same shape as EliminarFiscalCommand: a Command carrying just one Guid, supplied at construction.
 */
using System;
using DRAMEREL.Domain.Core.Commands;

namespace DRAMEREL.Domain.ControleFiscal.Commands.FiscalNaturezaCommands
{
    public class EliminarFiscalNaturezaCommand : Command
    {
        public EliminarFiscalNaturezaCommand(Guid id)
        {
            Id = id;
        }

        /// <summary>
        /// Assigned only by the constructor above.
        /// </summary>
        public Guid Id { get; private set; }
    }
}
