/*
 * Three coloring options valued 0 to 2, where 0 means none, each labelled by an upper-case
 * Description text.
 */
using System.ComponentModel;

namespace DRAMEREL.Domain.Pedido.Enums;

public enum EColoracaoOculosReceita
{
    [Description("SEM COLORAÇÃO")]
    SemColoracao = 0,
    [Description("DEGRADÊ")]
    Degradre = 1,
    [Description("TOTAL")]
    Total = 2
}
