/*
 * Lists the payment types with fixed numeric codes from 1 to 8, each tagged with a Description
 * label.
 */
using System.ComponentModel;

namespace DRAMEREL.ApplicationService.ViewModels.Valores
{
    /// <summary>
    /// No member has the value 0, so a default-initialized value matches none of these names.
    /// </summary>
    public enum ETipoPagamento
    {
        [Description("DINHEIRO")]
        Dinheiro = 1,

        [Description("PRAZO")]
        Prazo = 2,

        [Description("CHEQUE")]
        Cheque = 3,

        [Description("CARTÃO POS")]
        CartaoPos = 4,

        [Description("CARTÃO TEF")]
        CartaoTef = 5,

        [Description("DEPÓSITO")]
        Deposito = 6,

        [Description("AUTOMAÇÃO PIX")]
        AutomacaoPix = 7,

        [Description("PIX TEF")]
        PixTef = 8
    }
}
