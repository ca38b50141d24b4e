/*
 * Carries a pending sale into completion: ids, document, date, note and loaded totals, plus the
 * payments list the user fills.
 */
using DRAMEREL.ApplicationService.ViewModels.Valores;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace DRAMEREL.ApplicationService.ViewModels.Relatorios
{
    /// <summary>
    /// A pending sale being completed: its totals as loaded, and the payments the user adds.
    /// </summary>
    public class VendaEfetivacaoViewModel
    {
        public Guid VendaId { get; set; }
        public Guid ClienteId { get; set; }
        public Guid FuncionarioId { get; set; }
        public string CpfCnpj { get; set; }

        /// <summary>
        /// HH gives 24-hour time, so an afternoon entry shows as 14:30, not 2:30.
        /// </summary>
        [DisplayFormat(DataFormatString = "dd/MM/yyyy HH:mm")]
        public DateTime DataLancamento { get; set; }

        public string Observacao { get; set; }

        [DisplayFormat(DataFormatString = "n2")]
        public decimal TotalProduto { get; set; }

        [DisplayFormat(DataFormatString = "n2")]
        public decimal TotalDesconto { get; set; }

        [DisplayFormat(DataFormatString = "n2")]
        public decimal TotalAcrescimo { get; set; }

        /// <summary>
        /// Starts empty, so a sale with no payments yet can be looped over without a null check,
        /// unless a binder or caller sets it to null.
        /// </summary>
        public List<PagamentoViewModel> Pagamentos { get; set; } = new List<PagamentoViewModel>();
    }
}
