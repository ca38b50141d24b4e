/*
 * Registers one rule for ProdutoFamilia: Nome must be present and at most 150 characters long.
 */
using FluentValidation;
using DRAMEREL.Domain.Cadastros.Entities;

namespace DRAMEREL.Domain.Cadastros.Scopes
{
    public class ProdutoFamiliaScope : AbstractValidator<ProdutoFamilia>
    {
        public ProdutoFamiliaScope()
        {
            NomeScope();
        }

        private void NomeScope()
        {
            // The first message belongs to NotEmpty, so a null Nome also reports NotNull's default
            // text alongside it.
            RuleFor(x => x.Nome)
                .NotNull()
                .NotEmpty()
                .WithMessage("Informe o nome da família")
                .MaximumLength(150)
                .WithMessage("O tamanho máximo do campo nome da família é de 150 caracteres.");
        }
    }
}
