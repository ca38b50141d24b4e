/*
 * Accounting classification numbered 1 to 4; a default 0 value is not a member.
 */
using System.ComponentModel;

namespace DRAMEREL.Domain.Valores.Enums;
public enum ETipoContabil
{
    [Description("ATIVO")]
    Ativo = 1,
    [Description("PASSIVO")]
    Passivo = 2,
    [Description("RECEITA")]
    Receita = 3,
    [Description("DESPESA")]
    Despesa = 4
}
