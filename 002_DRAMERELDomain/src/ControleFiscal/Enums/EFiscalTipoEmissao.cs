using System.ComponentModel;

namespace DRAMEREL.Domain.ControleFiscal.Enums
{
    /// <summary>
    /// Emission type, numbered as the NF-e tpEmis code; the number also goes into the access key.
    /// </summary>
    public enum EFiscalTipoEmissao
    {
        [Description("1 - EMISSÃO NORMAL")]
        Normal = 1,
        [Description("2 - CONTINGÊNCIA FS-IA")]
        ContingenciaFsIa = 2,
        [Description("3 - CONTINGÊNCIA SCAN")]
        ContingenciaScan = 3,
        [Description("4 - CONTINGÊNCIA EPEC")]
        ContingenciaEpec = 4,
        [Description("5 - CONTINGÊNCIA FS-DA")]
        ContingenciaFsDa = 5,
        [Description("6 - CONTINGÊNCIA SVC-AN")]
        ContingenciaSvcAn = 6,
        [Description("7 - CONTINGÊNCIA SVC-RS")]
        ContingenciaSvcRs = 7,
        /// <summary>
        /// The name says EPEC, but the value is 9, the off-line NFC-e contingency: the repository
        /// looks for pending contingency notes with this member and with the literal 9 alike.
        /// </summary>
        [Description("9 - CONTINGÊNCIA OFF-LINE DA NFC-E")]
        TipoEmissao9_EPEC = 9
    }
}
