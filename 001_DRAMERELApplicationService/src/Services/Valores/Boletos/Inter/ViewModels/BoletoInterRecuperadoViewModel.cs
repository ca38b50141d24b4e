/*
 * Record for a boleto as read back from a query: beneficiary and payer identity, barcode and
 * typeable line, issue, due and payment-limit dates, amounts, status strings, and nested message,
 * discount, fine and interest entries, each of which may be null.
 */
namespace DRAMEREL.ApplicationService.Services.Valores.Boletos.Inter.ViewModels
{
    public class BoletoInterRecuperadoViewModel
    {
        public string NomeBeneficiario { get; set; }

        public string CnpjCpfBeneficiario { get; set; }

        public string TipoPessoaBeneficiario { get; set; }

        public DateTime DataHoraSituacao { get; set; }

        public string CodigoBarras { get; set; }

        public string LinhaDigitavel { get; set; }

        public DateTime DataVencimento { get; set; }

        public DateTime DataEmissao { get; set; }

        public string Descricao { get; set; }

        public string SeuNumero { get; set; }

        public decimal ValorNominal { get; set; }

        public string NomePagador { get; set; }

        public string EmailPagador { get; set; }

        public string dddPagador { get; set; }

        public string TelefonePagador { get; set; }

        public string TipoPessoaPagador { get; set; }

        public string CnpjCpfPagador { get; set; }

        public string CodigoEspecie { get; set; }

        public DateTime DataLimitePagamento { get; set; }

        public decimal ValorAbatimento { get; set; }

        public string SituacaoPagamento { get; set; }

        public string Situacao { get; set; }

        public decimal ValorTotalRecebimento { get; set; }

        /// <summary>
        /// This type's only constructor takes the full message text and splits it into five lines
        /// of up to 78 characters.
        /// </summary>
        public BoletoInterMensagemViewModel? Mensagem { get; set; }

        public BoletoInterDescontoViewModel? Desconto1 { get; set; }

        public BoletoInterDescontoViewModel? Desconto2 { get; set; }

        public BoletoInterDescontoViewModel? Desconto3 { get; set; }

        /// <summary>
        /// BoletoInterMultaViewModel and BoletoInterMoraViewModel offer only constructors taking a
        /// rate and a due date, which fill in the code and the start date.
        /// </summary>
        public BoletoInterMultaViewModel? Multa { get; set; }

        public BoletoInterMoraViewModel? Mora { get; set; }
    }
}
