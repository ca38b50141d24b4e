using System.ComponentModel;

namespace DRAMEREL.Domain.ControleFiscal.Enums
{
    /// <summary>
    /// Emission environment, numbered as the tpAmb code: 1 production, 2 test. The tpAmb value read
    /// from a SEFAZ reply is cast straight into it.
    /// </summary>
    public enum EAmbienteEmissao
    {
        [Description("1 - PRODUÇÃO")]
        Producao = 1,
        [Description("2 - HOMOLOGAÇÃO")]
        Homologacao = 2
    }
}
