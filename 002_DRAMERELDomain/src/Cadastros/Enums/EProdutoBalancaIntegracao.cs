/*
 * Scale integration mode for a product: none, by value or by weight, numbered 0 to 2.
 */
using System.ComponentModel;

namespace DRAMEREL.Domain.Cadastros.Enums
{
    public enum EProdutoBalancaIntegracao
    {
        [Description("NENHUM")]
        Nenhum,
        [Description("VALOR")]
        Valor,
        [Description("PESO")]
        Peso
    }
}
