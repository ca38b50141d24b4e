/*
 * Holds one row of the customer loyalty report: how many sales a customer made in one month and
 * what they came to.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace DRAMEREL.ApplicationService.ViewModels.Relatorios.FidelidadeCliente
{
    /// <summary>
    /// Purchases of one customer in one month, mapped from FidelidadeClienteMesCommand.
    /// </summary>
    public class FidelidadeClienteMesViewModel
    {
        /// <summary>
        /// Ano and Mes are read as a pair, since Mes alone does not tell one year's month from
        /// another's.
        /// </summary>
        public int Ano { get; set; }
        public int Mes { get; set; }
        public Guid ClienteId { get; set; }
        public string CpfCnpj { get; set; }
        public string NomeCliente { get; set; }
        public int QuantidadeVendas { get; set; }

        [DisplayFormat(DataFormatString = "n2")]
        public decimal Total { get; set; }
    }
}
