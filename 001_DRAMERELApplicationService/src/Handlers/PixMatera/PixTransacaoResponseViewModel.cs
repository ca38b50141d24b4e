using Newtonsoft.Json;
using System;

namespace DRAMEREL.ApplicationService.Handlers.PixMatera
{
    /// <summary>
    /// The charge created: its id (what the status query takes), the copy-and-paste Pix code, the
    /// QR code image in base64 when one was asked for, the amount and when it expires.
    /// </summary>
    public class PixTransacaoResponseViewModel
    {
        [JsonProperty(PropertyName = "id")]
        public Guid Id { get; set; }

        [JsonProperty(PropertyName = "qrCode")]
        public string QrCode { get; set; }

        [JsonProperty(PropertyName = "imagemQrCode")]
        public string ImagemQrCode { get; set; }

        [JsonProperty(PropertyName = "valor")]
        public decimal Valor { get; set; }

        [JsonProperty(PropertyName = "dataExpiracao")]
        public DateTime DataExpiracao { get; set; }
    }
}
