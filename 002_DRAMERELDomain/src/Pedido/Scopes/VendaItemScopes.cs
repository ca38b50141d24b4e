/*
 * FluentValidation rules for a VendaItem's totals, using exact decimal equality with no rounding
 * tolerance.
 */
using FluentValidation;
using DRAMEREL.Domain.Pedido.Entities;
namespace DRAMEREL.Domain.Pedido.Scopes;
public class VendaItemScopes : AbstractValidator<VendaItem>
{
    public VendaItemScopes()
    {
        TotalBrutoScope();
        TotalLiquidoScope();
    }
    /// <summary>
    /// TotalBruto must equal Quantidade × Preco. For example, 3 × 2.50 = 7.50, so a stored 7.49
    /// fails.
    /// </summary>
    public void TotalBrutoScope() =>
        RuleFor(c => c.TotalBruto).Equal(c => c.Quantidade * c.Preco).WithMessage(c => $"O valor bruto do item {c.ProdutoId} não bate com o calculado.");
    /// <summary>
    /// TotalLiquido must equal TotalBruto minus TotalDesconto, for example 7.50 − 0.50 = 7.00.
    /// </summary>
    private void TotalLiquidoScope() =>
        RuleFor(c => c.TotalLiquido).Equal(c => c.TotalBruto - c.TotalDesconto).WithMessage(c => $"O valor líquido do item {c.ProdutoId} não bate com o calculado.");
}
