/*
 * Holds the daily cash summary totals for each payment method, set once through the constructor,
 * plus a settable list of summaries for each acquirer.
 */
using DRAMEREL.Domain.CaixaDiario.Entities;
using System.Collections.Generic;

namespace DRAMEREL.Domain.CaixaDiario.Commands
{
    public class ResumoValoresViewCommand
    {
        /// <summary>
        /// Arguments are assigned by name, not by position: totalCheque is the fourth parameter but
        /// is assigned last.
        /// </summary>
        public ResumoValoresViewCommand(decimal totalCartaoCredito, decimal totalCartaoDebito, decimal totalDinheiro, decimal totalCheque, decimal totalBancario)
        {
            this.TotalCartaoCredito = totalCartaoCredito;
            this.TotalCartaoDebito = totalCartaoDebito;
            this.TotalDinheiro = totalDinheiro;
            this.TotalBancario = totalBancario;
            this.TotalCheque = totalCheque;
        }

        public decimal TotalCartaoCredito { get; private set; }

        public decimal TotalCartaoDebito { get; private set; }

        public decimal TotalDinheiro { get; private set; }

        public decimal TotalBancario { get; private set; }

        public decimal TotalCheque { get; private set; }

        /// <summary>
        /// The constructor does not set this list, so it stays null until a caller assigns it.
        /// </summary>
        public List<ResumoValorAdquirenteCommand> Adquirentes { get; set; }
    }
}
