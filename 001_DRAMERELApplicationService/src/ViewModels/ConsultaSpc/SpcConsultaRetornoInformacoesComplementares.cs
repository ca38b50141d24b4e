/*
 * Maps the INFORMACOES-COMPLEMENTARES record to strings: free text plus its origin, the origin UF
 * and a type. This is a single object, not a list.
 */
using System.Text.Json.Serialization;

namespace DRAMEREL.ApplicationService.ViewModels.ConsultaSpc;

public class SpcConsultaRetornoInformacoesComplementares
{
    [JsonPropertyName("TAMANHOREGISTRO")]
    public string TamanhoRegistro { get; set; }
    [JsonPropertyName("TIPOREGISTRO")]
    public string TipoRegistro { get; set; }
    [JsonPropertyName("REGISTRO")]
    public string Registro { get; set; }
    [JsonPropertyName("TEXTO")]
    public string Texto { get; set; }
    [JsonPropertyName("ORIGEM")]
    public string Origem { get; set; }
    [JsonPropertyName("UFORIGEM")]
    public string UFOrigem { get; set; }
    [JsonPropertyName("TIPO")]
    public string Tipo { get; set; }

    public SpcConsultaRetornoInformacoesComplementares()
    {
    }
}
