using System.ComponentModel;

namespace DRAMEREL.Domain.ControleMDFe.Enums
{
    /// <summary>
    /// Cargo body type, numbered as the MDF-e tpCar code; 0 is for a vehicle with no body.
    /// </summary>
    public enum ETipoCarroceria
    {
        [Description("00 - NÃO APLICÁVEL")]
        NaoAplicavel = 0,
        [Description("01 - ABERTA")]
        Aberta = 1,
        [Description("02 - FECHADA/BAÚ")]
        FechadaBau = 2,
        [Description("03 - GRANELERA")]
        Granelera = 3,
        [Description("04 - PORTA CONTAINER")]
        PortaContainer = 4,
        [Description("05 - SIDER")]
        Sider = 5
    }
}
