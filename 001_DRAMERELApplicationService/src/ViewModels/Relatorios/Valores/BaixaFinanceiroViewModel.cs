using DRAMEREL.ApplicationService.ViewModels.ControleConta;
using DRAMEREL.ApplicationService.ViewModels.Valores;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace DRAMEREL.ApplicationService.ViewModels.Relatorios.Valores
{
    /// <summary>
    /// Settles schedule entries: the entries picked from the accounts schedule, and how they are
    /// paid (cash, discounted cheques, bank entries). The service checks that the payments add up
    /// to the settled total.
    /// </summary>
    public class BaixaFinanceiroViewModel
    {
        public Guid CaixaAberturaId { get; set; }
        public string Observacao { get; set; }
        public List<AgendaConsultaViewModel> Vencimentos { get; set; } = new List<AgendaConsultaViewModel>();

        [DisplayFormat(DataFormatString = "n2")]
        public decimal PagamentoDinheiro { get; set; }

        /// <summary>
        /// Used only when the settlement is a debit.
        /// </summary>
        public List<PagamentoChequeDescontadoViewModel> ChequesDescontados { get; set; } = new List<PagamentoChequeDescontadoViewModel>();
        public List<LancamentoBancarioViewModel> LancamentosBancarios { get; set; } = new List<LancamentoBancarioViewModel>();
    }
}
