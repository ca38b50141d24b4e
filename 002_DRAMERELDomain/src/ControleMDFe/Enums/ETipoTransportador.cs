using System.ComponentModel;

namespace DRAMEREL.Domain.ControleMDFe.Enums
{
    /// <summary>
    /// Kind of carrier, numbered as the MDF-e tpTransp code.
    /// </summary>
    public enum ETipoTransportador
    {
        [Description("1 - ETC")]
        Etc = 1,
        [Description("2 - TAC")]
        Tac = 2,
        [Description("3 - CTC")]
        Ctc = 3
    }
}
