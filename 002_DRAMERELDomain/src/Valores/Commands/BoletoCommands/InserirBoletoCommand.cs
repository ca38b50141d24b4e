using DRAMEREL.Domain.Core.Commands;
using System;
using System.Collections.Generic;

namespace DRAMEREL.Domain.Valores.Commands.BoletoCommands
{
    /// <summary>
    /// One slip of the wallet: a row per receivable it covers, all under its number, and the
    /// wallet's new last number.
    /// </summary>
    public class InserirBoletoCommand : Command
    {
        public InserirBoletoCommand(Guid contaBancoCarteiraId, int nossoNumero, int ultimoBoleto, List<Guid> financeiroValorIds)
        {
            ContaBancoCarteiraId = contaBancoCarteiraId;
            NossoNumero = nossoNumero;
            UltimoBoleto = ultimoBoleto;
            FinanceiroValorIds = financeiroValorIds;
        }

        public Guid ContaBancoCarteiraId { get; private set; }
        public int NossoNumero { get; private set; }
        public int UltimoBoleto { get; private set; }
        public List<Guid> FinanceiroValorIds { get; private set; }
    }
}
