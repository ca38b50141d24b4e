/*
 * Mutable holder pairing an acquirer's person id with its credit and debit totals.
 */
using System;

namespace DRAMEREL.Domain.Valores.Commands.AdquirenteCommands
{
    public class AdquirenteValoresViewCommand
    {
        public Guid AdquirentePessoaId { get; set; }
        public decimal TotalCredito { get; set; }
        public decimal TotalDebito { get; set; }
    }
}
