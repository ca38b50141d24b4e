/*
 * Account-listing filter; Pendente is 0, so an unset value means pending accounts.
 */
using System.ComponentModel;

namespace DRAMEREL.Domain.Valores.Enums
{
    public enum EContaFiltroTipo
    {
        [Description("CONTAS PENDENTES")]
        Pendente = 0,
        [Description("CONTAS BAIXADAS")]
        Baixado = 1,
        [Description("GERAL")]
        Geral = 2,
    }
}
