using System.ComponentModel;

namespace DRAMEREL.Domain.ControleMDFe.Enums
{
    /// <summary>
    /// Wheel set type of a vehicle, numbered as the MDF-e tpRod code.
    /// </summary>
    public enum ETipoRodado
    {
        [Description("01 - TRUCK")]
        Truck = 1,
        [Description("02 - TOCO")]
        Toco = 2,
        [Description("03 - CAVALO MECÂNICO")]
        CavaloMecanico = 3,
        [Description("04 - VAN")]
        Van = 4,
        [Description("05 - UTILITÁRIO")]
        Utilitario = 5,
        [Description("06 - OUTROS")]
        Outros = 6
    }
}
