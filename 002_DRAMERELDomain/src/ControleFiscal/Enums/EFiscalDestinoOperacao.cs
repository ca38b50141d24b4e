using System.ComponentModel;

namespace DRAMEREL.Domain.ControleFiscal.Enums
{
    /// <summary>
    /// Where the operation ends, numbered as the NF-e idDest code.
    /// </summary>
    public enum EFiscalDestinoOperacao
    {
        [Description("1 - OPERAÇÃO INTERNA")]
        MesmoEstado = 1,
        [Description("2 - OPERAÇÃO INTERESTADUAL")]
        InterestadualOutraUF = 2,
        [Description("3 - OPERAÇÃO COM EXTERIOR")]
        Exterior = 3
    }
}
