/*
 * Command naming, by id, the Balanco to close.
 */
using System;
using DRAMEREL.Domain.Core.Commands;

namespace DRAMEREL.Domain.ControleBalanco.Commands.BalancoCommands
{
    public class FecharBalancoCommand : Command
    {
        public FecharBalancoCommand(Guid balancoId)
        {
            BalancoId = balancoId;
        }

        public Guid BalancoId { get; private set; }
    }
}
