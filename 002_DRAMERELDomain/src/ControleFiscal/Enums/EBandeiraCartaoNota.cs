using System.ComponentModel;

namespace DRAMEREL.Domain.ControleFiscal.Enums
{
    /// <summary>
    /// Card brand as written into the tBand tag with two digits. The seeded brands use 1 to 4 and
    /// 99 for every other brand.
    /// </summary>
    public enum EBandeiraCartaoNota
    {
        [Description("01 - VISA")]
        Visa = 1,
        [Description("02 - MASTERCARD")]
        Mastercard = 2,
        [Description("03 - AMERICAN EXPRESS")]
        AmericanExpress = 3,
        [Description("04 - SOROCRED")]
        Sorocred = 4,
        [Description("05 - DINERS CLUB")]
        DinersClub = 5,
        [Description("06 - ELO")]
        Elo = 6,
        [Description("07 - HIPERCARD")]
        Hipercard = 7,
        [Description("08 - AURA")]
        Aura = 8,
        [Description("09 - CABAL")]
        Cabal = 9,
        [Description("99 - OUTROS")]
        Outros = 99
    }
}
