/*
 * Holds one row of a purchase query result, with invoice identifiers and dates, the supplier, and
 * totals.
 */
using System;

namespace DRAMEREL.ApplicationService.ViewModels.ControleCompra
{
    public class CompraConsultaViewModel
    {
        public string ChaveAcesso { get; set; }
        public Guid Id { get; set; }
        public Guid LancamentoId { get; set; }
        public string NumeroNota { get; set; }
        public DateTime DataNota { get; set; }
        public DateTime DataEntrega { get; set; }
        public string Cnpj { get; set; }
        public string Fornecedor { get; set; }
        public decimal TotalCompra { get; set; }
        public decimal TotalPago { get; set; }
        /// <summary>
        /// Computed on each read. A purchase of 500 with 200 paid shows 300.
        /// </summary>
        public decimal TotalPagar => TotalCompra - TotalPago;
    }
}
