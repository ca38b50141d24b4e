/*
 * Maps one entry of the TITULOS-PROTESTADOS list to strings: occurrence type, registry office,
 * date, currency, amount, city and UF. Every value stays raw text, so a missing key leaves null
 * and a JSON number in place of a string throws under default options.
 */
using System.Text.Json.Serialization;

namespace DRAMEREL.ApplicationService.ViewModels.ConsultaSpc;

public class SpcConsultaRetornoTituloProtestado
{
    [JsonPropertyName("TAMANHOREGISTRO")]
    public string TamanhoRegistro { get; set; }
    [JsonPropertyName("TIPOREGISTRO")]
    public string TipoRegistro { get; set; }
    [JsonPropertyName("REGISTRO")]
    public string Registro { get; set; }
    [JsonPropertyName("TIPOOCORRENCIA")]
    public string TipoOcorrencia { get; set; }
    [JsonPropertyName("CARTORIO")]
    public string Cartorio { get; set; }
    [JsonPropertyName("DATAOCORRENCIA")]
    public string DataOcorrencia { get; set; }
    [JsonPropertyName("MOEDA")]
    public string Moeda { get; set; }
    [JsonPropertyName("VALOR")]
    public string Valor { get; set; }
    [JsonPropertyName("CIDADE")]
    public string Cidade { get; set; }
    [JsonPropertyName("UF")]
    public string UF { get; set; }

    public SpcConsultaRetornoTituloProtestado()
    {
    }
}
