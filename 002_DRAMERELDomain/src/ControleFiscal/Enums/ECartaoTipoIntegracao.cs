using System.ComponentModel;

namespace DRAMEREL.Domain.ControleFiscal.Enums
{
    /// <summary>
    /// Card payment integration, numbered as the tpIntegra code written into the XML: 1 for a TEF
    /// payment integrated with the sale, 2 for any other card payment.
    /// </summary>
    public enum ECartaoTipoIntegracao
    {
        [Description("1 - PAGAMENTO INTEGRADO")]
        Integrado = 1,
        [Description("2 - PAGAMENTO NÃO INTEGRADO")]
        Desconhecido = 2
    }
}
