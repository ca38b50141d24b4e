/*
 * Accounting account natures numbered 1 to 5 by position from ContasAtivo, with Outras fixed at 9,
 * leaving 6 to 8 unnamed.
 */
using System.ComponentModel;

namespace DRAMEREL.Domain.Cadastros.Enums
{
    public enum EContaContabilNatureza
    {
        [Description("CONTAS DE ATIVO")]
        ContasAtivo = 1,
        [Description("CONTAS DE PASSIVO")]
        ContasPassivo,
        [Description("PATRIMONIO LÍQUIDO")]
        PatrimonioLiquido,
        [Description("CONTAS DE RESULTADO")]
        ContasResultado,
        [Description("CONTAS DE COMPENSAÇÃO")]
        ContasCompensacao,
        [Description("OUTRAS")]
        Outras = 9
    }
}
