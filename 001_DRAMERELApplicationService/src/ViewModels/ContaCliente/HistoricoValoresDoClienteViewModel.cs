/*
 * One row of a client's value history, with the financial record and value ids, the amount, the
 * employee, and three dates.
 */
using System;

namespace DRAMEREL.ApplicationService.ViewModels.ContaCliente
{
    public class HistoricoValoresDoClienteViewModel
    {
        public bool Marca { get; set; }
        public Guid FinanceiroId { get; set; }
        public Guid FinanceiroValorId { get; set; }

        /// <summary>
        /// The sale id, Cupom and NumeroNota are nullable, so a row may carry any or none of them.
        /// </summary>
        public Guid? VendaId { get; set; }
        public int? Cupom { get; set; }
        public int? NumeroNota { get; set; }
        public DateTime DataLancamento { get; set; }
        public DateTime DataVencimento { get; set; }
        public DateTime DataOperacao { get; set; }
        public decimal Valor { get; set; }
        public string Funcionario { get; set; }
    }
}
