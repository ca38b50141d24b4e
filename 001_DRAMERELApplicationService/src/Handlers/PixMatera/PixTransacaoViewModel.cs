using Newtonsoft.Json;

namespace DRAMEREL.ApplicationService.Handlers.PixMatera
{
    /// <summary>
    /// Request of a dynamic Pix charge: the amount, how many minutes the QR code stays payable,
    /// the message shown to the payer, and whether the reply should also carry the QR code as an
    /// image.
    /// </summary>
    public class PixTransacaoViewModel
    {
        public PixTransacaoViewModel(decimal valor, int expiracaoMinutos, string mensagem, bool gerarImagem)
        {
            Valor = valor;
            ExpiracaoMinutos = expiracaoMinutos;
            Mensagem = mensagem;
            GerarImagem = gerarImagem;
        }

        [JsonProperty(PropertyName = "valor")]
        public decimal Valor { get; set; }

        [JsonProperty(PropertyName = "expiracaoMinutos")]
        public int ExpiracaoMinutos { get; set; }

        [JsonProperty(PropertyName = "mensagem")]
        public string Mensagem { get; set; }

        [JsonProperty(PropertyName = "gerarImagem")]
        public bool GerarImagem { get; set; }
    }
}
