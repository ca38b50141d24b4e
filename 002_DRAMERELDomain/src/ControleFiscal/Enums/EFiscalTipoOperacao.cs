using System.ComponentModel;

namespace DRAMEREL.Domain.ControleFiscal.Enums
{
    /// <summary>
    /// Direction of a document, numbered as the NF-e tpNF code (0 entry, 1 exit); the XML value is
    /// cast straight into it and SPED writes the number as IND_OPER.
    /// </summary>
    public enum EFiscalTipoOperacao
    {
        [Description("0 - ENTRADA")]
        Entrada = 0,
        [Description("1 - SAÍDA")]
        Saida = 1
    }
}
