/*
 * Defines two deletion commands, each deriving from Command and carrying only the Guid of the
 * record to remove, set once through the constructor.
 */
using DRAMEREL.Domain.Core.Commands;
using System;

namespace DRAMEREL.Domain.Pedido.Commands.Comanda
{
    public class EliminarComandaImpressoraCommand : Command 
    {
        public EliminarComandaImpressoraCommand(Guid id)
        {
            Id = id;
        }

        /// <summary>
        /// The private setter means Id can only change inside this class, so it keeps the value
        /// passed at construction.
        /// </summary>
        public Guid Id { get; private set; }
    }

    public class EliminarComandaOperacaoCommand : Command
    {
        public EliminarComandaOperacaoCommand(Guid id)
        {
            Id = id;
        }

        public Guid Id { get; private set; }
    }
}
