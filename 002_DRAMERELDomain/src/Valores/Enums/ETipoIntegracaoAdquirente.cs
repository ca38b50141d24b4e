/*
 * Acquirer integration mode, POS = 1 or TEF = 2; a default 0 matches neither.
 */
using System.ComponentModel;

namespace DRAMEREL.Domain.Valores.Enums;
public enum ETipoIntegracaoAdquirente
{
    [Description("POS")]
    Pos = 1,
    [Description("TEF")]
    Tef = 2
}
