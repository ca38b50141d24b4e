using System.ComponentModel;

namespace DRAMEREL.Domain.ControleFiscal.Enums
{
    /// <summary>
    /// Whether the buyer is the final consumer, numbered as the NF-e indFinal code.
    /// </summary>
    public enum EFiscalConsumidor
    {
        [Description("0 - NORMAL")]
        Normal = 0,
        [Description("1 - CONSUMIDOR FINAL")]
        Consumidor = 1
    }
}
