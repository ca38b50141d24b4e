/*
 * Maps the RESUMO-TITULOS-PROTESTADOS totals to strings: a count, a period, a currency and an
 * accumulated value, all parsed by callers.
 */
using System.Text.Json.Serialization;

namespace DRAMEREL.ApplicationService.ViewModels.ConsultaSpc;

public class SpcConsultaRetornoResumoTitulosProtestados
{
    [JsonPropertyName("TAMANHOREGISTRO")]
    public string TamanhoRegistro { get; set; }
    [JsonPropertyName("TIPOREGISTRO")]
    public string TipoRegistro { get; set; }
    [JsonPropertyName("REGISTRO")]
    public string Registro { get; set; }
    /// <summary>
    /// The payload key TOTAL binds to QuantidadeProtestos. Its meaning comes from the attribute,
    /// not the property name.
    /// </summary>
    [JsonPropertyName("TOTAL")]
    public string QuantidadeProtestos { get; set; }
    [JsonPropertyName("PERIODOINICIAL")]
    public string PeriodoInicial { get; set; }
    [JsonPropertyName("PERIODOFINAL")]
    public string PeriodoFinal { get; set; }
    [JsonPropertyName("MOEDA")]
    public string Moeda { get; set; }
    [JsonPropertyName("VALORACUMULADO")]
    public string ValorAcumulado { get; set; }

    public SpcConsultaRetornoResumoTitulosProtestados()
    {
    }
}
