/*
 * Names which price figure was changed, numbered 1 to 3 with uppercase Description labels.
 */
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

namespace DRAMEREL.Domain.Cadastros.Enums;

public enum ETipoPrecoAlterado
{
    [Description("COMPRA")]
    PrecoCompra = 1,
    [Description("CUSTO")]
    PrecoCusto = 2,
    [Description("LUCRO")]
    Lucro = 3
}
