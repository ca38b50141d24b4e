using System.ComponentModel;

namespace DRAMEREL.Domain.Configuracao.Enums
{
    /// <summary>
    /// Scale protocols for the checkout; the numbers are stored, so keep them as they are.
    /// </summary>
    public enum EProtocoloBalancaCheckout
    {
        /// <summary>
        /// Pc Scale
        /// </summary>
        [Description("PcScale")]
        PcScale = 0,

        /// <summary>
        /// Toledo
        /// </summary>
        [Description("Toledo")]
        Toledo = 1
    }
}
