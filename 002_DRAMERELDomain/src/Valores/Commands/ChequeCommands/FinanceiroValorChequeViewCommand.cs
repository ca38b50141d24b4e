/*
 * A plain, fully settable row describing one cheque for display: its launch, due and settlement
 * dates, bank, number, issuer, returned flag, cash register, company and amount. DataBaixa is
 * nullable.
 */
using System;

namespace DRAMEREL.Domain.Valores.Commands.ChequeCommands
{
    public class FinanceiroValorChequeViewCommand
    {
        public Guid FinanceiroValorChequeId { get; set; }
        public DateTime DataLancamento { get; set; }
        public DateTime DataVencimento { get; set; }
        public DateTime? DataBaixa { get; set; }
        public string Banco { get; set; }
        public string Numero { get; set; }
        public string Emitente { get; set; }
        public bool Devolvido { get; set; }
        public string Caixa { get; set; }
        public string Empresa { get; set; }
        public decimal Valor { get; set; }
    }
}
