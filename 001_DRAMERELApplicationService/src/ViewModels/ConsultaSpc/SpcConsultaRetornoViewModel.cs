/*
 * Root object for a System.Text.Json response. It pairs the status block and request metadata with
 * the ACERTA body, which stays null when that key is absent.
 */
using System.Text.Json.Serialization;

namespace DRAMEREL.ApplicationService.ViewModels.ConsultaSpc;

public class SpcConsultaRetornoViewModel
{
    /// <summary>
    /// Callers can check RepostaRetorno.Status and Mensagem before reading Acerta.
    /// </summary>
    [JsonPropertyName("RESPOSTA-RETORNO")]
    public SpcConsultaRetornoReposta RepostaRetorno { get; set; }
    
    [JsonPropertyName("NUMERO-RESPOSTA")]
    public string NumeroResposta { get; set; }

    [JsonPropertyName("ASSOCIACAO-SOLICITANTE")]
    public string AssociacaoSolicitante { get; set; }

    [JsonPropertyName("IP-SOLICITANTE")] 
    public string IpSolicitante { get; set; }

    [JsonPropertyName("NOME-CONSULTA")]
    public string NomeConsulta { get; set; }
    
    [JsonPropertyName("ACERTA")]
    public SpcConsultaRetornoRepostaAcerta Acerta { get; set; }
}
