/*
 * Ingredient kinds valued 1 and 2, whose Description labels repeat the number as a prefix.
 */
using System.ComponentModel;

namespace DRAMEREL.Domain.Receitas.Enums;

public enum ETipoIngrediente
{
    [Description("1 - FIXO")]
    Fixo = 1,
    [Description("2 - VARIÁVEL")]
    Variavel = 2
}
