/*
 * FluentValidation rules for a CartaoBandeira. They require a non-zero byte code and a brand name
 * of at most 50 characters, cap the reconciler code at 3 characters, and require the invoice brand
 * to be a declared enum member.
 */
using FluentValidation;
using DRAMEREL.Domain.Valores.Entities;

namespace DRAMEREL.Domain.Valores.Scopes;

public class CartaoBandeiraScope : AbstractValidator<CartaoBandeira>
{
    public CartaoBandeiraScope()
    {
        IdScope();
        NomeBandeiraScope();
        CodigoConciliadorScope();
        CodigoBandeiraNotaScope();
    }
    
    private void IdScope()
    {
        // The byte cast keeps the comparison on the property's type, so only code 0 is rejected.
        RuleFor(x => x.Id)
            .NotEqual((Byte)0)
            .WithMessage("Informe um código para a bandeira de cartão.");
    }

    private void NomeBandeiraScope()
    {
        RuleFor(x => x.NomeBandeira)
            .NotEmpty()
            .WithMessage("Informe o nome da bandeira de cartão.")
            .MaximumLength(50)
            .WithMessage("O tamanho máximo para o nome da bandeira é de 50 caracteres.");
    }

    private void CodigoConciliadorScope()
    {
        // With no NotEmpty, a null or empty reconciler code passes. "ABCD" fails, being 4
        // characters long.
        RuleFor(x => x.CodigoConciliador)
            .MaximumLength(3)
            .WithMessage("O tamanho máximo para o código do conciliador é de 3 caracteres.");
    }

    private void CodigoBandeiraNotaScope()
    {
        // Any numeric value that matches no declared enum member fails this rule.
        RuleFor(x => x.CodigoBandeiraNota)
            .IsInEnum()
            .WithMessage("Informe uma bandeira para a emissão de notas fiscal relacionada a bandeira que deseja cadastrar.");
    }
}
