/*
 * Maps two record shapes from a System.Text.Json payload: a summary of civil actions and one civil
 * action entry. Each field is a string. By default, System.Text.Json throws a JsonException when a
 * JSON number arrives for a string property, so numeric-looking values must be quoted in the
 * payload.
 */
using System.Text.Json.Serialization;

namespace DRAMEREL.ApplicationService.ViewModels.ConsultaSpc;

public class SpcConsultaResumoAcoesCiveis
{
    [JsonPropertyName("TAMANHOREGISTRO")]
    public string TamanhoRegistro { get; set; }
    [JsonPropertyName("TIPOREGISTRO")]
    public string TipoRegistro { get; set; }
    [JsonPropertyName("REGISTRO")]
    public string Registro { get; set; }
    /// <summary>
    /// The count is kept as text, so callers must parse it before doing arithmetic. An empty or
    /// absent value gives an empty string or null, not zero.
    /// </summary>
    [JsonPropertyName("QUANTIDADE")]
    public string Quantidade { get; set; }
    
    [JsonPropertyName("PERIODOINICIAL")]
    public string PeriodoInicial { get; set; }
    [JsonPropertyName("PERIODOFINAL")]
    public string PeriodoFinal { get; set; }
    
    public SpcConsultaResumoAcoesCiveis()
    {
    }
}

/// <summary>
/// One entry of the RELACAO-DE-ACOES-CIVEIS list that SpcConsultaRetornoRepostaAcerta holds.
/// </summary>
public class SpcConsultaRetornoAcaoCivel
{
    [JsonPropertyName("TAMANHOREGISTRO")]
    public string TamanhoRegistro { get; set; }
    [JsonPropertyName("TIPOREGISTRO")]
    public string TipoRegistro { get; set; }
    [JsonPropertyName("REGISTRO")]
    public string Registro { get; set; }
    [JsonPropertyName("VARA")]
    public string Vara { get; set; }
    [JsonPropertyName("PROCESSO")]
    public string Processo { get; set; }
    [JsonPropertyName("ACAOCIVEL")]
    public string AcaoCivel { get; set; }
    [JsonPropertyName("DATADISTRIBUICAO")]
    public string DataDistribuicao { get; set; }
    [JsonPropertyName("AUTOR")]
    public string Autor { get; set; }
    /// <summary>
    /// The amount stays unparsed text. No currency or decimal format is applied here.
    /// </summary>
    [JsonPropertyName("VALOR")]
    public string Valor { get; set; }
    [JsonPropertyName("PRACA")]
    public string Praca { get; set; }
    [JsonPropertyName("UF")]
    public string UF { get; set; }
    [JsonPropertyName("CODIGOMUNICIPIO")]
    public string CodigoMunicipio { get; set; }

    public SpcConsultaRetornoAcaoCivel()
    {
    }
}
