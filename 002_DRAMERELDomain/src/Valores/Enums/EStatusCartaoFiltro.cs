/*
 * Card status filter with two values; an unset value is Pendente (0).
 */
using System.ComponentModel;

namespace DRAMEREL.Domain.Valores.Enums;
public enum EStatusCartaoFiltro
{
    [Description("PENDENTE")]
    Pendente = 0,
    [Description("BAIXADO")]
    Baixado = 1
}
