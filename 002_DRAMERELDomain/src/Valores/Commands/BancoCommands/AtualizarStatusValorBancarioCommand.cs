/*
 * Input for BancoCommandHandler, which walks FinanceiroValorBancoIds and applies Status to each
 * bank value through the bank repository.
 */
using DRAMEREL.Domain.Core.Commands;
using DRAMEREL.Domain.Valores.Enums;
using System;
using System.Collections.Generic;

namespace DRAMEREL.Domain.Valores.Commands.BancoCommands
{
    /// <summary>
    /// Sets one status on the given bank values.
    /// </summary>
    public class AtualizarStatusValorBancarioCommand : Command
    {
        public AtualizarStatusValorBancarioCommand(EStatusBancario status, List<Guid> financeiroValorBancoIds)
        {
            Status = status;
            FinanceiroValorBancoIds = financeiroValorBancoIds;
        }

        public EStatusBancario Status { get; private set; }
        /// <summary>
        /// Each id is loaded, changed and updated separately, and one commit covers the whole list.
        /// An empty list leads straight to the commit.
        /// </summary>
        public List<Guid> FinanceiroValorBancoIds { get; private set; }
    }
}
