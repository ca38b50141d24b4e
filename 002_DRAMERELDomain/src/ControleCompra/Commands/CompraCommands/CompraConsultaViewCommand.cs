/*
 * Read model for one row of a purchase listing: invoice identity, supplier and totals, with the
 * amount still owed derived from the totals.
 */
using System;

namespace DRAMEREL.Domain.ControleCompra.Commands.CompraCommands
{
    public class CompraConsultaViewCommand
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
        /// Recomputed on every read. For example, TotalCompra 1000 and TotalPago 400 give 600, and
        /// the result is negative whenever more was paid than the total.
        /// </summary>
        public decimal TotalPagar { get { return TotalCompra - TotalPago; } }
    }
}
