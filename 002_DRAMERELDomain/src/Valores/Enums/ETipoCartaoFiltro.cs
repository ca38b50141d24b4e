/*
 * Card type filter; Geral takes 0, the slot ETipoCartao gives NaoInformado, so unset means all
 * types.
 */
using System.ComponentModel;

namespace DRAMEREL.Domain.Valores.Enums;
public enum ETipoCartaoFiltro
{
    [Description("GERAL")]
    Geral = 0,
    [Description("CRÉDITO")]
    Credito = 1,
    [Description("DÉBITO")]
    Debito = 2,
    [Description("PARCELADO")]
    Parcelado = 3,
    [Description("PRÉ DATADO")]
    Predatado = 4
}
