using Newtonsoft.Json;

namespace DRAMEREL.ApplicationService.ViewModels.ConsultaSpc;

/// <summary>
/// The request node (SOLICITACAO) of the credit check envelope: the CPF or CNPJ looked up, the
/// consultation asked for, and the company's credentials with the bureau.
/// </summary>
public class SpcConsultaSolicitacaoViewModel
{
    [JsonProperty("DOCUMENTO")]
    public string Documento { get; set; }

    [JsonProperty("CODIGO-CONSULTA")]
    public int CodigoConsulta { get; set; }

    [JsonProperty("REGIONAL")]
    public int Regional { get; set; }

    [JsonProperty("CODIGO-EMPRESA")]
    public int CodigoEmpresa { get; set; }

    [JsonProperty("SENHA")]
    public string Senha { get; set; }

    [JsonProperty("SOLICITANTE")]
    public string Solicitante { get; set; }

    public SpcConsultaSolicitacaoViewModel()
    {
    }
}
