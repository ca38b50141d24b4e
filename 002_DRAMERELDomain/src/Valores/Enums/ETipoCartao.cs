using System.ComponentModel;

namespace DRAMEREL.Domain.Valores.Enums;
/// <summary>
/// Card transaction type; numbering starts at 1 and matches the non-zero members of
/// ETipoCartaoFiltro.
/// </summary>
public enum ETipoCartao
{
    [Description("CRÉDITO")]
    Credito = 1,
    [Description("DÉBITO")]
    Debito = 2,
    [Description("PARCELADO")]
    Parcelado = 3,
    [Description("PRÉ DATADO")]
    Predatado = 4
}
