/*
 * Pairs the instalments being renegotiated with the new ones that replace them, and totals the old
 * ones. Each total is summed again on every read.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DRAMEREL.ApplicationService.ViewModels.Valores
{
    public class FinanceiroRenegociacaoViewModel
    {
        public List<FinanceiroPendenteViewCommand> VencimentosRenegociados { get; set; } = new List<FinanceiroPendenteViewCommand>();
        public List<PagamentoPrazoParcelaViewModel> NovosVencimentos { get; set; } = new List<PagamentoPrazoParcelaViewModel>();

        public Guid PessoaId { get; set; }

        public decimal TotalBruto => VencimentosRenegociados.Sum(x => x.Saldo);
        public decimal TotalDesconto => VencimentosRenegociados.Sum(x => x.TotalDesconto);
        /// <summary>
        /// Sums only Juros, so TotalLiquido exceeds TotalBruto - TotalDesconto + TotalAcrescimo by
        /// the summed Multa values.
        /// </summary>
        public decimal TotalAcrescimo => VencimentosRenegociados.Sum(x => x.Juros);
        public decimal TotalLiquido => VencimentosRenegociados.Sum(x => x.TotalCorrigido);
    }
}
