/*
 * Distinguishes two company kinds by the values 1 and 2, each with a display Description.
 */
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

namespace DRAMEREL.Domain.Cadastros.Enums;

public enum ETipoEmpresa
{
    [Description("POSTO / CONVENIÊNCIA")]
    Posto = 1,
    [Description("CONVENIÊNCIA / RESTAURANTE")]
    Conveniencia = 2
}
