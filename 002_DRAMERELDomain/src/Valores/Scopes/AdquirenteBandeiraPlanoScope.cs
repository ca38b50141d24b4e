/*
 * FluentValidation rules for AdquirenteBandeiraPlano, with one helper per field registered in the
 * constructor. The ids must not be Guid.Empty, the card type must be a defined ETipoCartao value,
 * and Parcelas and Comissao must be above zero; each failing rule gives its own message.
 */
using FluentValidation;
using DRAMEREL.Domain.Valores.Entities;
using System;

namespace DRAMEREL.Domain.Valores.Scopes
{
    public class AdquirenteBandeiraPlanoScope : AbstractValidator<AdquirenteBandeiraPlano>
    {
        public AdquirenteBandeiraPlanoScope()
        {
            this.IdScope();
            this.AdquirenteBandeiraIdScope();
            this.TipoCartaoScope();
            this.ParcelasScope();
            this.ComissaoScope();
        }

        private void IdScope()
        {
            RuleFor(x => x.Id)
                .NotEqual(Guid.Empty)
                .WithMessage("Informe o código para o plano");
        }

        private void AdquirenteBandeiraIdScope()
        {
            RuleFor(x => x.AdquirenteBandeiraId)
                .NotEqual(Guid.Empty)
                .WithMessage("Informe a bandeira do adquirente para o plano");
        }

        private void TipoCartaoScope()
        {
            // IsInEnum rejects any number cast to ETipoCartao that is not one of its named
            // members.
            RuleFor(x => x.TipoCartao)
                .IsInEnum()
                .WithMessage("Informe um tipo de cartão para a transação do plano");
        }

        private void ParcelasScope()
        {
            // The byte cast matches the property's type, so 0 fails and 1 to 255 pass.
            RuleFor(x => x.Parcelas)
                .GreaterThan((byte)0)
                .WithMessage("A quantidade de parcelas deve ser maior que zero");
        }

        private void ComissaoScope()
        {
            // Strictly greater than zero, so a commission of 0 is rejected along with any negative
            // value.
            RuleFor(x => x.Comissao)
                .GreaterThan(0)
                .WithMessage("A comissão para o plano deve ser maior que zero");
        }
    }
}
