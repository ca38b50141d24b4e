/*
 * Maps the IDENTIFICACAO record of the System.Text.Json payload to string properties. Dates such
 * as birth date and RG issue date stay as raw text, and no format is checked. Keys match
 * case-sensitively under default options, so each attribute value must equal the payload key
 * exactly.
 */
using System.Text.Json.Serialization;

namespace DRAMEREL.ApplicationService.ViewModels.ConsultaSpc;

public class SpcConsultaRetornoIdentificacao
{
    [JsonPropertyName("TAMANHOREGISTRO")]
    public string TamanhoRegistro { get; set; }
    [JsonPropertyName("TIPOREGISTRO")]
    public string TipoRegistro { get; set; }
    [JsonPropertyName("REGISTRO")]
    public string Registro { get; set; }
    [JsonPropertyName("DOCUMENTO")]
    public string Documento { get; set; }
    [JsonPropertyName("NOME")]
    public string Nome { get; set; }
    [JsonPropertyName("NOMEMAE")]
    public string NomeMae { get; set; }
    [JsonPropertyName("DATANASCIMENTO")]
    public string DataNascimento { get; set; }
    [JsonPropertyName("DATAEMISSAORG")]
    public string DataEmissaoRg { get; set; }
    /// <summary>
    /// The JSON key is SEXOCONSUTADO as written, so the property fills only when the payload uses
    /// that exact spelling. A key spelled like the property name is ignored.
    /// </summary>
    [JsonPropertyName("SEXOCONSUTADO")]
    public string SexoConsultado { get; set; }
    [JsonPropertyName("CIDADENASCIMENTO")]
    public string CidadeNascimento { get; set; }
    [JsonPropertyName("ESTADOCIVIL")]
    public string EstadoCivil { get; set; }
    /// <summary>
    /// The number of dependents is text, so it must be parsed before any numeric use.
    /// </summary>
    [JsonPropertyName("NUMERODEPENDENTES")]
    public string NumeroDependentes { get; set; }
    [JsonPropertyName("GRAUINSTRUCAO")]
    public string GrauInstrucao { get; set; }
    [JsonPropertyName("SITUACAORECEITA")]
    public string SituacaoReceita { get; set; }
    [JsonPropertyName("DATAATUALIZACAO")]
    public string DataAtualizacao { get; set; }
    [JsonPropertyName("REGIAOCPF")]
    public string RegiaoCPF { get; set; }
    [JsonPropertyName("TITULOELEITOR")]
    public string TituloEleitor { get; set; }

    public SpcConsultaRetornoIdentificacao()
    {
    }
}
