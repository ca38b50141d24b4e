/*
 * Command carrying one Guid identifier, fixed at construction.
 */
using DRAMEREL.Domain.Core.Commands;
using System;

namespace DRAMEREL.Domain.Cadastros.Commands.TabelaPrecoCommands
{
    public class EliminarTabelaPrecoCommand : Command
    {
        public EliminarTabelaPrecoCommand(System.Guid id)
        {
            this.Id = id;
        }
        /// <summary>
        /// The private setter keeps the id read-only to outside callers.
        /// </summary>
        public Guid Id { get; private set; }
    }
}
