/*
 * Holds the term-payment details: optional sales plan id, a due date, number text and the
 * instalment list, which starts empty.
 */
using System;
using System.Collections.Generic;

namespace DRAMEREL.ApplicationService.ViewModels.Valores
{
    public class PagamentoPrazoViewModel
    {
        public Guid? PlanoVendaId { get; set; }
        public DateTime DataVencimento { get; set; }
        public string Numero { get; set; }

        public List<PagamentoPrazoParcelaViewModel> Parcelas { get; set; } = new List<PagamentoPrazoParcelaViewModel>();
    }
}
