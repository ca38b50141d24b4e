using System.ComponentModel;

namespace DRAMEREL.Domain.Valores.Enums;
/// <summary>
/// Card transaction type; the card types start at 1 and match the non-zero members of
/// ETipoCartaoFiltro.
/// </summary>
public enum ETipoCartao
{
    /// <summary>
    /// Card type of a payment that is not a card payment.
    /// </summary>
    [Description("NÃO INFORMADO")]
    NaoInformado = 0,
    [Description("CRÉDITO")]
    Credito = 1,
    [Description("DÉBITO")]
    Debito = 2,
    [Description("PARCELADO")]
    Parcelado = 3,
    [Description("PRÉ DATADO")]
    Predatado = 4
}
