using Newtonsoft.Json;
using System;

namespace DRAMEREL.ApplicationService.Handlers.PixMatera
{
    /// <summary>
    /// Status of a charge as the Pix API reports it (its own status text), with the amount and,
    /// once paid, the payment time.
    /// </summary>
    public class QrStatusResponseViewModel
    {
        [JsonProperty(PropertyName = "id")]
        public Guid Id { get; set; }

        [JsonProperty(PropertyName = "status")]
        public string Status { get; set; }

        [JsonProperty(PropertyName = "valor")]
        public decimal Valor { get; set; }

        [JsonProperty(PropertyName = "dataPagamento")]
        public DateTime? DataPagamento { get; set; }
    }
}
