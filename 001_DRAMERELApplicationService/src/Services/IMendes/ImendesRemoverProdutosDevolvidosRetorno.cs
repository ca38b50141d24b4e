using Newtonsoft.Json;

namespace DRAMEREL.ApplicationService.Services.IMendes
{
    /// <summary>
    /// Reply of the REMOVEDEVOLVIDOS service; Mensagem says why when Sucesso is false.
    /// </summary>
    public class ImendesRemoverProdutosDevolvidosRetorno
    {
        [JsonProperty(PropertyName = "sucesso")]
        public bool Sucesso { get; set; }

        [JsonProperty(PropertyName = "mensagem")]
        public string Mensagem { get; set; }
    }
}
