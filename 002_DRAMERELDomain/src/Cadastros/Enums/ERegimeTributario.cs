/*
 * Lists tax regime options, each with an uppercase Description label; values start at 1, so the
 * default value 0 names no member.
 */
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

namespace DRAMEREL.Domain.Cadastros.Enums;

public enum ERegimeTributario
{
    [Description("SIMPLES NACIONAL")]
    SimplesNacional = 1,
    [Description("SUBLIMITE SIMPLES NACIONAL")]
    SimplesNacionalExcessoSublimite = 2,
    [Description("REGIME NORMAL")]
    Normal = 3,
    [Description("SIMPLES NACIONAL (MEI)")]
    SimplesNacionalMEI = 4,
}
