/*
 * Request carrying debit and credit cash opening ids, history text, a cash total and pending
 * cheques.
 */
using DRAMEREL.Domain.Core.Commands;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DRAMEREL.Domain.Valores.Commands.FinanceiroCommands
{
    public class TransferenciaCommand : Command
    {
        public TransferenciaCommand(Guid debitoCaixaAberturaId, Guid creditoCaixaAberturaId, string historico, decimal totalDinheiro)
        {
            DebitoCaixaAberturaId = debitoCaixaAberturaId;
            CreditoCaixaAberturaId = creditoCaixaAberturaId;
            Historico = historico;
            TotalDinheiro = totalDinheiro;
        }

        public Guid DebitoCaixaAberturaId { get; private set; }
        public Guid CreditoCaixaAberturaId { get; private set; }
        public string Historico { get; private set; }
        public decimal TotalDinheiro { get; private set; }
        /// <summary>
        /// Recomputed from Cheques on every read: cheques of 50 and 30 give 80, and an empty list
        /// gives 0. The constructor does not set Cheques, so it must be assigned before this is
        /// read, because Sum on a null list throws.
        /// </summary>
        public decimal TotalCheque { get { return Cheques.Sum(x => x.Valor); } }
        public List<ChequePendenteCommand> Cheques { get; set; }
    }
}
