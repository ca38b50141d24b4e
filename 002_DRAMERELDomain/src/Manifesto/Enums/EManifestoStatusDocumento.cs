using System.ComponentModel;

namespace DRAMEREL.Domain.Manifesto.Enums;

/// <summary>
/// Zero means no acknowledgement yet and is the default value of the enum.
/// </summary>
public enum EManifestoStatusDocumento
{
    [Description("Sem manifesto")]
    SemManifesto = 0,
    [Description("Confirmada")]
    Confirmada = 1,
    [Description("Desconhecida")]
    Desconhecida = 2,
    [Description("Operação não realizada")]
    OperacaoNaoRealizada = 3,
    [Description("Ciência da operação")]
    Ciencia = 4,
    /// <summary>
    /// Filter value only: lists manifestations in every status. It is never stored.
    /// </summary>
    [Description("Todas")]
    Todas = -1,
}
