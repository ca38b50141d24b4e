/*
 * A Command that carries only a Guid, set once in the constructor.
 */
using System;
using DRAMEREL.Domain.Core.Commands;

namespace DRAMEREL.Domain.ControleFiscal.Commands.FiscalCommands
{
    public class EliminarFiscalCommand : Command
    {
        public EliminarFiscalCommand(Guid id)
        {
            Id = id;
        }

        /// <summary>
        /// Only the constructor assigns it here.
        /// </summary>
        public Guid Id { get; private set; }
    }
}
