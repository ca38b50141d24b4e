using Newtonsoft.Json;

namespace DRAMEREL.ApplicationService.ViewModels.ConsultaSpc;

/// <summary>
/// The request node (SOLICITACAO) of the credit check envelope: the CPF or CNPJ looked up.
/// </summary>
public class SpcConsultaSolicitacaoViewModel
{
    [JsonProperty("DOCUMENTO")]
    public string Documento { get; set; }

    public SpcConsultaSolicitacaoViewModel()
    {
    }
}
