/*
 * Filters stock listings; each Description begins with the member's own number, as "2 - ..." for
 * MaiorQueZero = 2.
 */
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

namespace DRAMEREL.Domain.Cadastros.Enums;

public enum ETipoEstoque
{
    [Description("1 - TODOS")]
    Todos = 1,
    [Description("2 - APENAS COM ESTOQUE MAIOR QUE ZERO")]
    MaiorQueZero = 2,
    [Description("3 - APENAS COM ESTOQUE NEGATIVO")]
    MenorQueZero = 3
}
