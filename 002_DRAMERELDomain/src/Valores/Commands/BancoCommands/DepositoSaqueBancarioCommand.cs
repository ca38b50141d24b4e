using System;
using System.Collections.Generic;

using DRAMEREL.Domain.Core.Commands;
using DRAMEREL.Domain.Valores.Commands.ChequeCommands;

namespace DRAMEREL.Domain.Valores.Commands.BancoCommands
{
    /// <summary>
    /// Till-to-bank movement. Saque marks a withdrawal, and otherwise it is a deposit.
    /// </summary>
    public class DepositoSaqueBancarioCommand : Command
    {
        public DepositoSaqueBancarioCommand(Guid? caixaAberturaId, Guid? contaBancoId, string observacao, decimal totalDinheiro, bool saque)
        {
            CaixaAberturaId = caixaAberturaId;
            ContaBancoId = contaBancoId;
            Observacao = observacao;
            TotalDinheiro = totalDinheiro;
            Saque = saque;
        }

        public Guid? CaixaAberturaId { get; private set; }
        public Guid? ContaBancoId { get; private set; }
        public string Observacao { get; private set; }
        public decimal TotalDinheiro { get; private set; }
        public bool Saque { get; private set; }
        /// <summary>
        /// This is not set by the constructor. The handler calls Any() on it, so it must be filled
        /// before the command is handled.
        /// </summary>
        public List<BaixaChequeCommand> Cheques { get; private set; }
    }
}
