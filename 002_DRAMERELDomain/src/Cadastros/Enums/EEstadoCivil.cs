/*
 * Marital status with uppercase display descriptions; NaoInformado is 0, so an unset value of this
 * type reads as not informed.
 */
using System.ComponentModel;

namespace DRAMEREL.Domain.Cadastros.Enums
{
    public enum EEstadoCivil
    {
        [Description("NÃO INFORMADO")]
        NaoInformado,
        [Description("SOLTEIRO")]
        Solteiro,
        [Description("CASADO")]
        Casado,
        [Description("DIVORCIADO")]
        Divorciado,
        [Description("SEPARADO")]
        Separado,
        [Description("VIUVO")]
        Viuvo
    }
}
