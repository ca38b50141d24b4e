/*
 * FluentValidation rules for an AdquirenteBandeira, registered in the constructor. They require
 * its two Guid keys to be non-empty and its brand code to be non-zero.
 */
using FluentValidation;
using DRAMEREL.Domain.Valores.Entities;

namespace DRAMEREL.Domain.Valores.Scopes;

public class AdquirenteBandeiraScope : AbstractValidator<AdquirenteBandeira>
{
    public AdquirenteBandeiraScope()
    {
        IdScope();
        AdquirenteIdScope();
        CartaoBandeiraIdScope();
    }

    private void IdScope()
    {
        RuleFor(x => x.Id)
            .NotEqual(Guid.Empty)
            .WithMessage("Informe uma chave para a bandeira da adquirente.");
    }

    private void AdquirenteIdScope()
    {
        RuleFor(x => x.AdquirenteId)
            .NotEqual(Guid.Empty)
            .WithMessage("Informe uma chave da adquirente para a bandeira.");
    }
    
    private void CartaoBandeiraIdScope()
    {
        // The byte cast makes the compared value match the byte property, so only code 0 fails and
        // codes 1 through 255 pass.
        RuleFor(x => x.CartaoBandeiraId)
            .NotEqual((Byte)0)
            .WithMessage("Informe o tipo de bandeira para A configuração de bandeira.");
    }
}
