/*
 * Input for moving money between an open cash register and a bank account. It covers cash and
 * cheques, and Saque selects a withdrawal instead of a deposit.
 */
using System;
using System.Collections.Generic;

using DRAMEREL.Domain.Core.Commands;
using DRAMEREL.Domain.Valores.Commands.ChequeCommands;

namespace DRAMEREL.Domain.Valores.Commands.BancoCommands
{
    public class DepositoSaqueBancarioCommand : Command
    {
        public DepositoSaqueBancarioCommand(Guid? caixaAberturaId, Guid? contaBancoId, string observacao, decimal totalDinheiro, bool saque)
        {
            CaixaAberturaId = caixaAberturaId;
            ContaBancoId = contaBancoId;
            Observacao = observacao;
            TotalDinheiro = totalDinheiro;
            Saque = saque;
            Cheques = new List<BaixaChequeCommand>();
        }

        /// <summary>
        /// Both ids are nullable. The handler raises a notification for each one that is missing
        /// and stops before booking anything.
        /// </summary>
        public Guid? CaixaAberturaId { get; private set; }
        public Guid? ContaBancoId { get; private set; }
        public string Observacao { get; private set; }
        public decimal TotalDinheiro { get; private set; }
        /// <summary>
        /// True negates TotalDinheiro in the handler, reversing which side is debited. An empty
        /// Observacao gives the history "SAQUE" or "DEPÓSITO" from this flag.
        /// </summary>
        public bool Saque { get; private set; }
        /// <summary>
        /// The constructor sets this to an empty list. The handler calls Any() on it.
        /// </summary>
        public List<BaixaChequeCommand> Cheques { get; private set; }
    }
}
