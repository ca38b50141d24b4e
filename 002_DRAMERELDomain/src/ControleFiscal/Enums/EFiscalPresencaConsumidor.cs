/*
 * Each indPres code gets a named member, and its Description attribute carries the code and its
 * label as text. Values 6 to 8 have no member, so casting those numbers yields an unnamed value
 * with no Description.
 */
using System.ComponentModel;

namespace DRAMEREL.Domain.ControleFiscal.Enums
{
    /// <summary>
    /// Buyer presence at the operation, numbered as the NF-e indPres code.
    /// </summary>
    public enum EFiscalPresencaConsumidor
    {
        [Description("0 - NÃO SE APLICA")]
        NaoSeAplica = 0,
        [Description("1 - OPERAÇÃO PRESENCIAL")]
        Presencial = 1,
        [Description("2 - OPERAÇÃO NÃO PRESENCIAL, PELA INTERNET")]
        Internet = 2,
        [Description("3 - OPERAÇÃO NÃO PRESENCIAL, TELEATENDIMENTO")]
        Teleatendimento = 3,
        /// <summary>
        /// Code 4 is the home-delivery case that the label ties to NFC-e.
        /// </summary>
        [Description("4 - NFC-E EM OPERAÇÃO COM ENTREGA A DOMICÍLIO")]
        EntregaDomicilio = 4,
        [Description("5 - OPERAÇÃO PRESENCIAL, FORA DO ESTABELECIMENTO")]
        PresencialForaEstabelecimento = 5,
        /// <summary>
        /// Code 9 is for operations that are not in person and fit none of the codes above.
        /// </summary>
        [Description("9 - OPERAÇÃO NÃO PRESENCIAL, OUTROS")]
        Outros = 9
    }
}
