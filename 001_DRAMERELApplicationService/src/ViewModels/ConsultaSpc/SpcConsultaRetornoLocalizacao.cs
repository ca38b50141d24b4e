/*
 * Maps the LOCALIZACAO record to string properties for an address and up to four phone pairs.
 * Unknown keys are skipped by System.Text.Json's defaults, so a fifth phone pair in the payload
 * would be lost silently.
 */
using System.Text.Json.Serialization;

namespace DRAMEREL.ApplicationService.ViewModels.ConsultaSpc;

public class SpcConsultaRetornoLocalizacao
{
    [JsonPropertyName("TAMANHOREGISTRO")]
    public string TamanhoRegistro { get; set; }
    [JsonPropertyName("TIPOREGISTRO")]
    public string TipoRegistro { get; set; }
    [JsonPropertyName("REGISTRO")]
    public string Registro { get; set; }
    [JsonPropertyName("TIPOLOGRADOURO")]
    public string TipoLogradouro { get; set; }
    [JsonPropertyName("NOMELOGRADOURO")]
    public string NomeLogradouro { get; set; }
    [JsonPropertyName("NUMEROLOGRADOURO")]
    public string NumeroLogradouro { get; set; }
    [JsonPropertyName("COMPLEMENTO")]
    public string Complemento { get; set; }
    [JsonPropertyName("BAIRRO")]
    public string Bairro { get; set; }
    [JsonPropertyName("CIDADE")]
    public string Cidade { get; set; }
    /// <summary>
    /// The payload key is UNIDADEFEDERATIVA, even though the property is named UF. Other records in
    /// this namespace use the key UF directly.
    /// </summary>
    [JsonPropertyName("UNIDADEFEDERATIVA")]
    public string UF { get; set; }
    [JsonPropertyName("CEP")]
    public string CEP { get; set; }
    /// <summary>
    /// Hyphenated keys such as DDD-1 cannot be C# identifiers, so the attribute carries the exact
    /// name. Each area code pairs by number with the phone of the same index, for example DDD-2
    /// with TELEFONE-2.
    /// </summary>
    [JsonPropertyName("DDD-1")]
    public string Ddd1 { get; set; }
    [JsonPropertyName("TELEFONE-1")]
    public string Telefone1 { get; set; }
    [JsonPropertyName("DDD-2")]
    public string Ddd2 { get; set; }
    [JsonPropertyName("TELEFONE-2")]
    public string Telefone2 { get; set; }
    [JsonPropertyName("DDD-3")]
    public string Ddd3 { get; set; }
    [JsonPropertyName("TELEFONE-3")]
    public string Telefone3 { get; set; }
    [JsonPropertyName("DDD-4")]
    public string Ddd4 { get; set; }
    [JsonPropertyName("TELEFONE-4")]
    public string Telefone4 { get; set; }
    
    public SpcConsultaRetornoLocalizacao()
    {
    }
}
