/*
 * Lists three note situations with explicit values 1 to 3, each labelled through a Description
 * attribute.
 */
using System.ComponentModel;

namespace DRAMEREL.Domain.Manifesto.Enums;

public enum EManifestoSituacaoNota
{
    [Description("Autorizada")]
    Autorizada = 1,
    [Description("Denegada")]
    Denegada = 2,
    [Description("Cancelada")]
    Cancelada = 3,
}
