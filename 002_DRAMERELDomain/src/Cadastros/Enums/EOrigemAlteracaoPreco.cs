/*
 * Price change origins numbered 1 to 5 by position from Cadastro, so 0 is not a named origin.
 */
using System.ComponentModel;

namespace DRAMEREL.Domain.Cadastros.Enums
{
    public enum EOrigemAlteracaoPreco
    {
        [Description("CADASTRO")]
        Cadastro = 1,
        [Description("COMPRA")]
        Compra,
        [Description("MANUTENÇÃO")]
        Manutencao,
        [Description("MOVIMENTAÇÃO")]
        Movimentacao,
        [Description("CUSTO BASE")]
        TipoCustoBase
    }
}
