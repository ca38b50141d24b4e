using System.ComponentModel;

namespace DRAMEREL.Domain.ControleFiscal.Enums
{
    /// <summary>
    /// Situation of a document, numbered as the SPED COD_SIT code, which SPED writes as two
    /// digits. Queries compare the stored number directly: 0 is a valid note, 2 a cancelled one.
    /// </summary>
    public enum EFiscalSituacaoDocumento
    {
        [Description("00 - DOCUMENTO REGULAR")]
        Regular = 0,
        [Description("01 - ESCRITURAÇÃO EXTEMPORÂNEA DE DOCUMENTO REGULAR")]
        RegularExtemporaneo = 1,
        [Description("02 - DOCUMENTO CANCELADO")]
        Cancelado = 2,
        [Description("03 - ESCRITURAÇÃO EXTEMPORÂNEA DE DOCUMENTO CANCELADO")]
        CanceladoExtemporaneo = 3,
        [Description("04 - NF-E, NFC-E OU CT-E DENEGADO")]
        Denegado = 4,
        [Description("05 - NUMERAÇÃO INUTILIZADA")]
        Inutilizado = 5,
        [Description("06 - DOCUMENTO FISCAL COMPLEMENTAR")]
        Complementar = 6,
        [Description("07 - ESCRITURAÇÃO EXTEMPORÂNEA DE DOCUMENTO COMPLEMENTAR")]
        ComplementarExtemporaneo = 7,
        /// <summary>
        /// A note with a CFOP ending in 929, whose operation was also recorded on an ECF.
        /// </summary>
        [Description("08 - DOCUMENTO FISCAL EMITIDO COM BASE EM REGIME ESPECIAL OU NORMA ESPECÍFICA")]
        ModeloECF = 8
    }
}
