using System.ComponentModel;

namespace DRAMEREL.Domain.ControleFiscal.Enums
{
    /// <summary>
    /// How a batch is sent to the authoriser, numbered as the indSinc code: 0 asynchronous, 1
    /// synchronous. The value comes as a number in the URL list and is cast straight into it.
    /// </summary>
    public enum EFormaEnvio
    {
        [Description("0 - ASSÍNCRONO")]
        Assincrono = 0,
        [Description("1 - SÍNCRONO")]
        Sincrono = 1
    }
}
