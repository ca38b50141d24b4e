/*
 * FluentValidation rules for an AdquirenteMeio. The constructor registers one rule per property,
 * and failures are reported in that order. The rules check the Guid keys, the integration enum,
 * and the length of the two text fields.
 */
using FluentValidation;
using DRAMEREL.Domain.Valores.Entities;

namespace DRAMEREL.Domain.Valores.Scopes;

internal class AdquirenteMeioScope : AbstractValidator<AdquirenteMeio>
{
    public AdquirenteMeioScope()
    {
        IdScope();
        AdquirenteIdScope();
        TipoIntegracaoScope();
        DescricaoScope();
        NumeroSerieScope();
    }

    private void IdScope() 
    {
        RuleFor(x => x.Id)
            .NotEqual(Guid.Empty)
            .WithMessage("Informe um Id para o meio de comunicação com a adquirente.");
    }

    private void AdquirenteIdScope() 
    {
        RuleFor(x => x.AdquirenteId)
            .NotEqual(Guid.Empty)
            .WithMessage("Informe o adquirente para o meio de comunicação.");
    }

    private void TipoIntegracaoScope() 
    {
        // IsInEnum rejects any numeric value cast into the enum that matches no declared member.
        RuleFor(x => x.TipoIntegracao)
            .IsInEnum()
            .WithMessage("Informe um tipo de integração válido para o meio de comunicação com a adquirente.");
    }

    private void DescricaoScope() 
    {
        // Each WithMessage applies to the validator just before it. An empty description gets the
        // first message, and an 11-character description gets the second.
        RuleFor(x => x.Descricao)
        .NotEmpty()
        .WithMessage("Informe uma identificação para o meio de comunicação com a adquirente.")
        .MaximumLength(10)
        .WithMessage("A descrição para o meio de comunicação com a adquirente não pode ser maior que 10 caracteres.");
    } 

    private void NumeroSerieScope()
    {
        // The 150-character limit works the same way as the description check. Whitespace-only
        // text counts as empty and fails NotEmpty.
        RuleFor(x => x.NumeroSerie)
        .NotEmpty()
        .WithMessage("Informe um número de série para o meio de comunicação com a adquirente.")
        .MaximumLength(150)
        .WithMessage("O número de série para o meio de comunicação com a adquirente não pode ser maior que 150 caracteres.");
    }
}
