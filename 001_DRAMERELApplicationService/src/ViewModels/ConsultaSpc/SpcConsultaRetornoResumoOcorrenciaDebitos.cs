/*
 * Maps the RESUMO-OCORRENCIAS-DE-DEBITOS totals to strings: counts as debtor and as guarantor, the
 * accumulated amount, and the date and amount of the first and largest debts.
 */
using System.Text.Json.Serialization;

namespace DRAMEREL.ApplicationService.ViewModels.ConsultaSpc;

public class SpcConsultaRetornoResumoOcorrenciaDebitos
{
    [JsonPropertyName("TAMANHOREGISTRO")]
    public string TamanhoRegistro { get; set; }
    [JsonPropertyName("TIPOREGISTRO")]
    public string TipoRegistro { get; set; }
    [JsonPropertyName("REGISTRO")]
    public string Registro { get; set; }
    
    /// <summary>
    /// TOTALDEVEDOR binds to QuantidadeDividas, and TOTALAVALISTA binds to
    /// QuantidadeDividasAvalista.
    /// </summary>
    [JsonPropertyName("TOTALDEVEDOR")]
    public string QuantidadeDividas { get; set; }
    [JsonPropertyName("TOTALAVALISTA")]
    public string QuantidadeDividasAvalista { get; set; }
    /// <summary>
    /// The key is VALORACOMULADO as written. The protested-titles summary uses VALORACUMULADO, so
    /// each key matches only its own class.
    /// </summary>
    [JsonPropertyName("VALORACOMULADO")]
    public string ValorAcumulado { get; set; }
    [JsonPropertyName("DATAPRIMEIRODEBITO")]
    public string DataPrimeiroDebito { get; set; }
    [JsonPropertyName("VALORPRIMEIRODEBITO")]
    public string ValorPrimeiro { get; set; }
    [JsonPropertyName("DATAMAIORDEBITO")]
    public string DataMaiorDebito { get; set; }
    [JsonPropertyName("VALORMAIORDEBITO")]
    public string ValorMaiorDebito { get; set; }

    public SpcConsultaRetornoResumoOcorrenciaDebitos()
    {
    }
}
