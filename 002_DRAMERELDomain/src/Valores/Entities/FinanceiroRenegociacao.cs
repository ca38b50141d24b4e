/*
 * Records the totals of a renegotiation for one Financeiro, linked by FinanceiroId, together with
 * the FinanceiroValorRenegociado entries behind it.
 */
using DRAMEREL.Domain.Model;
using System;
using System.Collections.Generic;

namespace DRAMEREL.Domain.Valores.Entities
{
    public class FinanceiroRenegociacao : Entity
    {
        /// <summary>
        /// This protected parameterless constructor leaves every total at zero.
        /// </summary>
        protected FinanceiroRenegociacao()
        {
        }
        /// <summary>
        /// Stores the four totals exactly as given, with no relation among bruto, desconto,
        /// acrescimo and liquido computed or checked here. The collection stays null.
        /// </summary>
        public FinanceiroRenegociacao(Guid id, Guid financeiroId, decimal totalBruto,
            decimal totalDesconto, decimal totalAcrescimo, decimal totalLiquido)
        {
            Id = id;
            FinanceiroId = financeiroId;
            TotalBruto = totalBruto;
            TotalDesconto = totalDesconto;
            TotalAcrescimo = totalAcrescimo;
            TotalLiquido = totalLiquido;
        }

        public Guid FinanceiroId { get; private set; }
        public decimal TotalBruto { get; private set; }
        public decimal TotalDesconto { get; private set; }
        public decimal TotalAcrescimo { get; private set; }
        public decimal TotalLiquido { get; private set; }

        public virtual Financeiro Financeiro { get; set; }
        public virtual ICollection<FinanceiroValorRenegociado> FinanceiroValoresRenegociados { get; set; }
    }
}
