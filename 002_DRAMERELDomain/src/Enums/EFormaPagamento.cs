using System.ComponentModel;

namespace DRAMEREL.Domain.Enums
{
    /// <summary>
    /// Payment term of a financial value, stored in its byte ContaId; AVista is 1, the value every
    /// other cash entry is created with.
    /// </summary>
    public enum EFormaPagamento
    {
        [Description("À VISTA")]
        AVista = 1
    }
}
