using System.ComponentModel;

namespace DRAMEREL.Domain.Configuracao.Enums
{
    /// <summary>
    /// Fiscal document types; the stored numbers are not in sequence, with no value 3.
    /// </summary>
    public enum ETipoDocumentoFiscal
    {
        /// <summary>
        /// Pré-venda (sem preocupação com a legislação tributária)
        /// </summary>
        [Description("PRÉ VENDA")]
        Nenhum = 0,

        /// <summary>
        /// 65 - NFC-e - Nota Fiscal de Consumidor
        /// </summary>
        [Description("NOTA FISCAL DE CONSUMIDOR ELETRÔNICA (NFCe)")]
        NFCe = 1,

        /// <summary>
        /// CF-e SAT
        /// </summary>
        [Description("CFeSAT")]
        Sat = 2,

        /// <summary>
        /// NF-e - Nota Fiscal Eletrônica.
        /// </summary>
        [Description("NOTA FISCAL ELETRÔNICA (NFe)")]
        NFe = 4
    }
}
