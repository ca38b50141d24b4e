using System.ComponentModel;

namespace DRAMEREL.Domain.ControleFiscal.Enums
{
    /// <summary>
    /// Purpose of the document, numbered as the NF-e finNFe code.
    /// </summary>
    public enum EFiscalFinalidade
    {
        [Description("1 - NORMAL")]
        Normal = 1,
        [Description("2 - COMPLEMENTAR")]
        Complementar = 2,
        [Description("3 - AJUSTE")]
        Ajuste = 3,
        [Description("4 - DEVOLUÇÃO")]
        Devolucao = 4
    }
}
