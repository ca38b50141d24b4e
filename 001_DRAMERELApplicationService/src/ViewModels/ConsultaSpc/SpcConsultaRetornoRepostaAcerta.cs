/*
 * Defines the response status block and the ACERTA product body. The body groups single summary
 * records with their detail lists, for example a debts summary alongside the DEBITOS entries.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace DRAMEREL.ApplicationService.ViewModels.ConsultaSpc;

public class SpcConsultaRetornoReposta
{
    /// <summary>
    /// The status is an int, so STATUS-RESPOSTA must be a JSON number. Under default options, a
    /// quoted value throws during deserialization.
    /// </summary>
    [JsonPropertyName("STATUS-RESPOSTA")]
    public int Status { get; set; }
    
    [JsonPropertyName("MENSAGEM-RESPOSTA")]
    public string Mensagem { get; set; }
}

/// <summary>
/// Properties have no initializers, so any section missing from the payload stays null, lists
/// included. Callers must null-check before iterating RelacaoAcoesCiveis, Debitos or
/// TitulosProtestados.
/// </summary>
public class SpcConsultaRetornoRepostaAcerta
{
    [JsonPropertyName("RESUMO-DE-ACOES-CIVEIS")]
    public SpcConsultaResumoAcoesCiveis ResumoAcoesCiveis { get; set; }
    
    [JsonPropertyName("RELACAO-DE-ACOES-CIVEIS")]
    public List<SpcConsultaRetornoAcaoCivel> RelacaoAcoesCiveis { get; set; }

    [JsonPropertyName("RESUMO-OCORRENCIAS-DE-DEBITOS")]
    public SpcConsultaRetornoResumoOcorrenciaDebitos ResumoOcorrenciaDebitos { get; set; }

    [JsonPropertyName("INFORMACOES-COMPLEMENTARES")]
    public SpcConsultaRetornoInformacoesComplementares InformacoesComplementares { get; set; }
    
    /// <summary>
    /// Each element uses SpcConsultaRetornoResumoDebito even though it holds single-debt details.
    /// The matching totals live in ResumoOcorrenciaDebitos.
    /// </summary>
    [JsonPropertyName("DEBITOS")]
    public List<SpcConsultaRetornoResumoDebito> Debitos { get; set; }

    [JsonPropertyName("RESUMO-TITULOS-PROTESTADOS")]
    public SpcConsultaRetornoResumoTitulosProtestados ResumoTitulosProtestados { get; set; }

    [JsonPropertyName("TITULOS-PROTESTADOS")]
    public List<SpcConsultaRetornoTituloProtestado> TitulosProtestados { get; set; }

    [JsonPropertyName("IDENTIFICACAO")]
    public SpcConsultaRetornoIdentificacao Identificacao { get; set; }

    [JsonPropertyName("LOCALIZACAO")]
    public SpcConsultaRetornoLocalizacao Localizacao { get; set; }
}
