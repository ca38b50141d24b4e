/*
 * Carries the data for one boleto: the Cedente bank account, the Sacado person, due and processing
 * dates, and the amount with fine and interest. It also holds the generated outputs: barcode with
 * its check digit, printed nosso número, typed line and PDF bytes.
 */
using DRAMEREL.ApplicationService.ViewModels.Cadastros;
using System;
using System.Collections.Generic;

namespace DRAMEREL.ApplicationService.ViewModels.Valores
{
    public class BoletoViewModel
    {
        public ContaBancoViewModel Cedente { get; set; }
        public PessoaViewModel Sacado { get; set; }
        public string NossoNumero { get; set; }
        public DateTime DataVencimento { get; set; }
        public DateTime DataProcessamento { get; set; }
        public decimal Valor { get; set; }
        public decimal Multa { get; set; }
        public decimal Juros { get; set; }
        public string Observacao { get; set; }
        /// <summary>
        /// One boleto can cover several financial entries; the list starts empty, not null.
        /// </summary>
        public List<Guid> FinanceiroValorId { get; set; } = new List<Guid>();
        public int DigitoVerificadorCodigoBarra { get; set; }
        public string CodigoBarra { get; set; }
        public string NossoNumeroImpressao { get; set; }
        public string LinhaDigitavel { get; set; }
        public byte[] Pdf { get; set; }
    }
}
