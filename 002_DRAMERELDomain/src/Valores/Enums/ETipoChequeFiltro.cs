/*
 * Cheque listing filter numbered from 1, so a default 0 value matches no member.
 */
using System.ComponentModel;

namespace DRAMEREL.Domain.Valores.Enums
{
    public enum ETipoChequeFiltro
    {
        [Description("Pendentes")]
        Pendente = 1,
        [Description("Baixados")]
        Baixado = 2,
        [Description("Devolvidos")]
        Devolvido = 3,
    }
}
