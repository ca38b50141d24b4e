/*
 * Pairs a cheque entry id with a payment pre-built as type Cheque, so its Cheque detail already
 * exists.
 */
using DRAMEREL.Domain.Valores.Enums;
using System;
using System.ComponentModel.DataAnnotations;

namespace DRAMEREL.ApplicationService.ViewModels.Valores
{
    public class PagamentoChequeDescontadoViewModel
    {
        public Guid FinanceiroValorChequeId { get; set; }
        public PagamentoViewModel Pagamento { get; set; } = new PagamentoViewModel(ETipoPagamento.Cheque);
    }
}
