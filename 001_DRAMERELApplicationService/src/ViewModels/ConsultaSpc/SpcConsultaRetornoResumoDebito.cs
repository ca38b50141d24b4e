/*
 * Maps one entry of the DEBITOS list to string properties. Each entry holds the occurrence type,
 * contract, dates, currency, amount, situation, informant, location and conditions. Amounts and
 * dates are raw text, so callers must parse them using the MOEDA field as context. Under default
 * System.Text.Json options, unquoted numbers in any field cause deserialization to throw.
 */
using System.Text.Json.Serialization;

namespace DRAMEREL.ApplicationService.ViewModels.ConsultaSpc;

public class SpcConsultaRetornoResumoDebito
{
    [JsonPropertyName("TAMANHOREGISTRO")]
    public string TamanhoRegistro { get; set; }

    [JsonPropertyName("TIPOREGISTRO")]
    public string TipoRegistro { get; set; }

    [JsonPropertyName("REGISTRO")]
    public string Registro { get; set; }

    [JsonPropertyName("TIPOOCORRENCIA")]
    public string TipoOcorrencia { get; set; }
    [JsonPropertyName("CONTRATO")]
    public string Contrato { get; set; }
    [JsonPropertyName("DATAOCORRENCIA")]
    public string DataOcorrencia { get; set; }
    [JsonPropertyName("DATADISPONIBILIZACAO")]
    public string DataDisponibilizacao { get; set; }
    [JsonPropertyName("MOEDA")]
    public string Moeda { get; set; }
    /// <summary>
    /// The value is paired with MOEDA, so the same numeric text can mean different currencies.
    /// </summary>
    [JsonPropertyName("VALOR")]
    public string Valor { get; set; }
    [JsonPropertyName("SITUACAO")]
    public string Situacao { get; set; }
    [JsonPropertyName("INFORMANTE")]
    public string Informante { get; set; }

    /// <summary>
    /// The key is INFORMADOPELOCONSULENTE, while the property is spelled InformadoPeloConsultante.
    /// Binding follows the attribute, not the property name.
    /// </summary>
    [JsonPropertyName("INFORMADOPELOCONSULENTE")]
    public string InformadoPeloConsultante { get; set; }
    
    [JsonPropertyName("CIDADE")]
    public string Cidade { get; set; }
    [JsonPropertyName("UF")]
    public string UF { get; set; }
    [JsonPropertyName("CONDICAO")]
    public string Condicao { get; set; }
    [JsonPropertyName("CONDICAOMUNICIPIO")]
    public string CondicaoMunicipio { get; set; }

    public SpcConsultaRetornoResumoDebito()
    {
    }
}
