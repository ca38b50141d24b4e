using Newtonsoft.Json;

namespace DRAMEREL.ApplicationService.ViewModels.EanPictures
{
    /// <summary>
    /// Product data the EAN lookup service returns for a barcode. Every value arrives as text;
    /// Status is "200" when the barcode was found and "404" when not, with the reason in
    /// StatusDescricao.
    /// </summary>
    public class EanPicturesResponseViewModel
    {
        [JsonProperty("Status")]
        public string Status { get; set; }

        [JsonProperty("Status_Desc")]
        public string StatusDescricao { get; set; }

        [JsonProperty("Nome")]
        public string Nome { get; set; }

        [JsonProperty("Ncm")]
        public string Ncm { get; set; }

        [JsonProperty("Cest_Codigo")]
        public string Cest { get; set; }

        [JsonProperty("Embalagem")]
        public string Embalagem { get; set; }

        [JsonProperty("QuantidadeEmbalagem")]
        public string QuantidadeEmbalagem { get; set; }

        [JsonProperty("Marca")]
        public string Marca { get; set; }

        [JsonProperty("Categoria")]
        public string Categoria { get; set; }

        [JsonProperty("Peso")]
        public string Peso { get; set; }
    }
}
