/*
 * Command message whose only payload is a Guid identifier, set once at construction.
 */
using DRAMEREL.Domain.Core.Commands;
using System;

namespace DRAMEREL.Domain.Cadastros.Commands.ClienteIndicacaoMarketingCommand
{
    public class EliminarClienteIndicacaoMarketingCommand : Command
    {

        public EliminarClienteIndicacaoMarketingCommand(Guid id)
        {
            Id = id;
        }

        /// <summary>
        /// The private setter means only the constructor assigns it.
        /// </summary>
        public Guid Id { get; private set; }
    }

}
