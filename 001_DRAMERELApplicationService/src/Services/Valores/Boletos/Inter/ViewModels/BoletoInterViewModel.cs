/*
 * Builds the boleto creation payload from a BoletoInter: copies number, cedente CNPJ, amount and
 * dates, fixes ValorAbatimento at 0 and NumDiasAgenda at TRINTA, and derives payer, message, fine
 * and interest from the sacado, Observacao and first carteira.
 */
using System.Text.Json.Serialization;

namespace DRAMEREL.ApplicationService.Services.Valores.Boletos.Inter.ViewModels
{
    public class BoletoInterViewModel
    {
        public BoletoInterViewModel(BoletoInter boleto)
        {
            NossoNumero = boleto.NossoNumero;
            CnpjCedente = boleto.Cedente.Cnpj.Documento;
            ValorNominal = boleto.Valor;
            ValorAbatimento = 0;
            DataEmissao = boleto.DataProcessamento;
            DataVencimento = boleto.DataVencimento;
            NumDiasAgenda = "TRINTA";
            Pagador = new BoletoInterPagadorViewModel(boleto.Sacado);
            // Observacao goes through the five-line, 78-character splitter, so text past 390
            // characters is lost.
            Mensagem = new BoletoInterMensagemViewModel(boleto.Observacao);
            // Fine and interest rates both come from ContaBancoCarteiras[0], so the cedente needs
            // at least one carteira or the indexing throws.
            Multa = new BoletoInterMultaViewModel(boleto.Cedente.ContaBancoCarteiras[0].Multa, boleto.DataVencimento);
            Mora = new BoletoInterMoraViewModel(boleto.Cedente.ContaBancoCarteiras[0].JurosDemora, boleto.DataVencimento);
        }

        /// <summary>
        /// Newtonsoft writes this property as seuNumero, so the boleto's NossoNumero travels under
        /// that key; System.Text.Json ignores this attribute.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("seuNumero")]
        public string NossoNumero { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("CnpjBeneficiario")]
        public string CnpjCedente { get; set; }

        public decimal ValorNominal { get; set; }

        public decimal ValorAbatimento { get; set; }

        public DateTime DataEmissao { get; set; }

        public DateTime DataVencimento { get; set; }

        public string NumDiasAgenda { get; set; }

        public BoletoInterPagadorViewModel Pagador { get; set; }
        public BoletoInterMensagemViewModel? Mensagem { get; set; }

        /// <summary>
        /// All three discounts start as no-discount entries rather than null.
        /// </summary>
        public BoletoInterDescontoViewModel? Desconto1 { get; set; } = new BoletoInterDescontoViewModel();

        public BoletoInterDescontoViewModel? Desconto2 { get; set; } = new BoletoInterDescontoViewModel();

        public BoletoInterDescontoViewModel? Desconto3 { get; set; } = new BoletoInterDescontoViewModel();

        public BoletoInterMultaViewModel? Multa { get; set; }

        public BoletoInterMoraViewModel? Mora { get; set; }
    }
}
