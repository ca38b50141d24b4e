/*
 * TEF integration types. Each Description starts with the numeric value, and 0 (Nenhum) means no
 * integration is selected.
 */
using System.ComponentModel;

namespace DRAMEREL.Domain.Configuracao.Enums
{
    public enum ETipoTef
    {
        [Description("0 - NENHUM")]
        Nenhum = 0,

        [Description("1 - SCOPE")]
        Scope = 1,

        [Description("2 - ARQUIVO")]
        Arquivo = 2,

        [Description("3 - CAPPTA")]
        CAPPTA = 3,

        [Description("4 - CLISITEF")]
        CLISITEF = 4,

        [Description("5 - DIAL")]
        DIAL = 5,
    }
}
