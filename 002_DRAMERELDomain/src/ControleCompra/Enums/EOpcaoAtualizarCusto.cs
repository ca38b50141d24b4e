/*
 * Ways to apply a new purchase cost: keep the sale price and recompute profit, keep the profit and
 * recompute the sale price, or change neither.
 */
using System.ComponentModel;

namespace DRAMEREL.Domain.ControleCompra.Enums
{
    public enum EOpcaoAtualizarCusto
    {
        [Description("MANTER O PREÇO DE VENDA E ATUALIZAR O LUCRO")]
        ManterPrecoVenda = 0,
        [Description("MANTER O LUCRO E ATUALIZAR O PREÇO DE VENDA")]
        ManterLucro = 1,
        [Description("NÃO ATUALIZAR NADA")]
        NaoAtualizar = 2
    }
}
