/*
 * Financial group kind; Agrupamento (0) is the default, Lancamento is 1.
 */
using System.ComponentModel;

namespace DRAMEREL.Domain.Valores.Enums;
public enum ETipoGrupoFinanceiro
{
    [Description("AGRUPAMENTO")]
    Agrupamento = 0,
    [Description("LANÇAMENTO")]
    Lancamento = 1
}
