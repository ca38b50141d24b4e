namespace DRAMEREL.Domain.Manifesto.Enums;

/// <summary>
/// Values match status codes returned by the manifest service, so they must not be renumbered.
/// </summary>
public enum EStatusManifesto
{
    LoteProcessado = 128,
    EventoRegistradoVinculado = 135,
    EventoRefistradoNaoVinculado = 136,
    NenhumDocumentoLocalizado = 137,
    DocumentoLocalizado = 138,
    PedidoDownloadProcessado = 139,
    DownloadDisponibilizado = 140,
    /// <summary>
    /// cStat 301, use denied for the issuer's tax irregularity; the distribution query stops on it.
    /// </summary>
    DocumentoBloqueadoFaltaRegularizacaoFiscalDoEmitente = 301,
}
