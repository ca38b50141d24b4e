/*
 * Validates a ProdutoEstoque's tax classification and prices. The constructor registers the
 * Tributo enum check, a non-negative ReducaoIcms and four non-negative price rules.
 * PrecoVendaPrazo is also compared with PrecoVendaVista of the same object, so those two fields
 * are checked together on every Validate call.
 */
using FluentValidation;
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.ControleFiscal.Enums;

namespace DRAMEREL.Domain.Cadastros.Scopes
{
    public class ProdutoEstoqueScope : AbstractValidator<ProdutoEstoque>
    {
        public ProdutoEstoqueScope()
        {
            CstIcmsScopes();

            ReducaoIcmsScopes();

            PrecoCompraScopes();

            PrecoCustoScopes();

            PrecoVendaVistaScopes();

            PrecoVendaPrazoScopes();
        }

        private void CstIcmsScopes()
        {
            // IsInEnum fails when Tributo holds a numeric value cast to EFiscalTributo that
            // matches no declared member.
            RuleFor(c => c.Tributo)
                .IsInEnum()
                .WithMessage("Informe um tipo de tributo válido para o item.");
        }

        private void AliquotaIcmsScopes()
        {
            RuleFor(c => c.AliquotaIcms)
                .GreaterThan(0)
                .When(i => i.Tributo == EFiscalTributo.Tributado)
                    .WithMessage("Informe um valor para a Aliquota de ICM pois o CST é tributado");
        }

        private void ReducaoIcmsScopes()
        {
            // A ReducaoIcms of 0 passes; only negative values are rejected.
            RuleFor(c => c.ReducaoIcms)
                .GreaterThanOrEqualTo(0)
                .WithMessage("A redução de icms não pode ser negativa.");
        }

        private void PrecoCompraScopes()
        {
            RuleFor(c => c.PrecoCompra)
                .GreaterThanOrEqualTo(0)
                .WithMessage("O preço de compra deve ser maior ou igual a zero.");
        }

        private void PrecoCustoScopes()
        {
            RuleFor(c => c.PrecoCusto)
                .GreaterThanOrEqualTo(0)
                .WithMessage("O preço de custo deve ser maior ou igual zero.");
        }

        private void PrecoVendaVistaScopes()
        {
            RuleFor(c => c.PrecoVendaVista)
                .GreaterThanOrEqualTo(0)
                .WithMessage("O preço de venda a vista deve ser maior que zero.");
        }

        private void PrecoVendaPrazoScopes()
        {
            // Both comparisons run even when the first fails: with PrecoVendaVista 10.00 and
            // PrecoVendaPrazo 9.50 only the second message appears, while PrecoVendaPrazo -1
            // against 5.00 reports both.
            RuleFor(c => c.PrecoVendaPrazo)
                .GreaterThanOrEqualTo(0)
                .WithMessage("O preço de venda a prazo deve ser maior que zero.")
                .GreaterThanOrEqualTo(c => c.PrecoVendaVista)
                .WithMessage("O preço de venda a prazo não pode ser menor que o preço de venda a vista");
        }


    }
}
