/*
 * Command whose only data is a Guid Id, set once by the constructor.
 */
using DRAMEREL.Domain.Core.Commands;
using System;

namespace DRAMEREL.Domain.Configuracao.Commands.EstacaoCommands
{
    public class EliminarEstacaoCommand : Command
    {
        public EliminarEstacaoCommand(Guid id)
        {
            Id = id;
        }

        /// <summary>
        /// The private setter stops outside code from changing Id after construction.
        /// </summary>
        public Guid Id { get; private set; }
    }
}
