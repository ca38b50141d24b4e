using DRAMEREL.Domain.Core.Commands;
using System;
using System.Collections.Generic;

namespace DRAMEREL.Domain.Valores.Commands.BoletoCommands
{
    /// <summary>
    /// A remittance file made for the wallet: its number becomes the wallet's last one and marks the
    /// receivables' slips it holds as sent.
    /// </summary>
    public class RemessaBoletoCommand : Command
    {
        public RemessaBoletoCommand(Guid contaBancoCarteiraId, int remessa, List<Guid> financeiroValorIds)
        {
            ContaBancoCarteiraId = contaBancoCarteiraId;
            Remessa = remessa;
            FinanceiroValorIds = financeiroValorIds;
        }

        public Guid ContaBancoCarteiraId { get; private set; }
        public int Remessa { get; private set; }
        public List<Guid> FinanceiroValorIds { get; private set; }
    }
}
