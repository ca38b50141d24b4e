/*
 * Holds the cheque details of a payment: bank, issuer, CPF as plain text, number, and a due date
 * that defaults to today.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace DRAMEREL.ApplicationService.ViewModels.Valores
{
    public class PagamentoChequeViewModel
    {
        public string Banco { get; set; }
        public string Emitente { get; set; }
        public string Cpf { get; set; }
        public string Numero { get; set; }

        [DisplayFormat(DataFormatString = "dd/MM/yyyy")]
        public DateTime DataVencimento { get; set; } = DateTime.Today;
    }
}
