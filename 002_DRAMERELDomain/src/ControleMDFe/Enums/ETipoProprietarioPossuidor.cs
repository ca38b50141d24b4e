using System.ComponentModel;

namespace DRAMEREL.Domain.ControleMDFe.Enums
{
    /// <summary>
    /// Kind of owner of a third-party vehicle, numbered as the MDF-e tpProp code.
    /// </summary>
    public enum ETipoProprietarioPossuidor
    {
        [Description("0 - TAC AGREGADO")]
        TacAgregado = 0,
        [Description("1 - TAC INDEPENDENTE")]
        TacIndependente = 1,
        [Description("2 - OUTROS")]
        Outros = 2
    }
}
