/*
 * Print layout choices numbered from 1: roll paper (Bobina) or an A4 sheet, each with its own
 * Description text.
 */
using System.ComponentModel;

namespace DRAMEREL.Domain.Configuracao.Enums
{
    public enum ELayoutImpressao
    {
        /// <summary>
        /// Bobina
        /// </summary>
        [Description("Bobina")]
        Bobina = 1,

        /// <summary>
        /// - A4
        /// </summary>
        [Description("Folha A4")]
        A4 = 2
    }
}
