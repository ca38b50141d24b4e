/*
 * Represents one selectable bank entry row whose signed Valor is split into credit and debit
 * columns.
 */
using System;

namespace DRAMEREL.ApplicationService.ViewModels.Valores
{
    public class BancoValorViewModel
    {
        public bool Selecionado { get; set; }
        public Guid FinanceiroValorId { get; set; }
        public DateTime DataLancamento { get; set; }
        public DateTime DataVencimento { get; set; }
        public string Numero { get; set; }
        public string NomeGrupo { get; set; }
        public string Observacao { get; set; }
        public decimal Valor { get; set; }
        /// <summary>
        /// Positive values go to Credito and negatives to Debito, keeping their minus sign. For
        /// example, -50 gives Credito 0 and Debito -50, and zero gives 0 in both.
        /// </summary>
        public decimal Credito => Valor > 0 ? Valor : 0;
        public decimal Debito => Valor < 0 ? Valor : 0;
    }
}
