/*
 * Models a JSON node with the keys VERSAO, SOLICITACAO and RESPOSTA. The names are set with
 * Newtonsoft.Json attributes, so the mapping applies only when Newtonsoft.Json does the
 * serializing.
 */
using Newtonsoft.Json;

namespace DRAMEREL.ApplicationService.ViewModels.ConsultaSpc;

public class SpcConsultaNoPrincipalViewModel
{
    [JsonProperty("VERSAO")]
    public string Versao { get; set; }
    
    [JsonProperty("SOLICITACAO")]
    public SpcConsultaSolicitacaoViewModel Solicitacao { get; set; }

    /// <summary>
    /// The target type declares no properties, so any content under RESPOSTA is dropped when
    /// deserialized.
    /// </summary>
    [JsonProperty("RESPOSTA")]
    public SpcConsultaRespostaViewModel Resposta { get; set; }

    public SpcConsultaNoPrincipalViewModel()
    {
    }
}
