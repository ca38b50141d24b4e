/*
 * Describes one pending cheque: issuer, CPF, due date, bank, number, amount, the CaixaAbertura it
 * belongs to and whether it was returned.
 */
using DRAMEREL.ApplicationService.ViewModels.ValueObjects;
using System;

namespace DRAMEREL.ApplicationService.ViewModels.Valores
{
    public class ChequePendenteViewModel
    {
        public Guid FinanceiroValorChequeId { get; set; }
        public string Emitente { get; set; }
        public CpfCnpjViewModel Cpf { get; set; }
        public DateTime DataVencimento { get; set; }
        public string Banco { get; set; }
        public string Numero { get; set; }
        public Guid CaixaAberturaId { get; set; }
        public decimal Valor { get; set; }
        public bool Devolvido { get; set; }
    }
}
