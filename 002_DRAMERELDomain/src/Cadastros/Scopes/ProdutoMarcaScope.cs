/*
 * Validates a ProdutoMarca by requiring NomeMarca to be non-blank and no longer than 150
 * characters.
 */
using FluentValidation;
using DRAMEREL.Domain.Cadastros.Entities;

namespace DRAMEREL.Domain.Cadastros.Scopes
{
    public class ProdutoMarcaScope : AbstractValidator<ProdutoMarca>
    {
        public ProdutoMarcaScope()
        {
            NomeMarcaScopeValido();
        }

        /// <summary>
        /// This method is public, unlike the other scope methods, and each call registers another
        /// copy of the rule.
        /// </summary>
        public void NomeMarcaScopeValido()
        {
            RuleFor(c => c.NomeMarca)
                .NotEmpty().WithMessage("O nome da marca é obrigatório.")
                .Length(0, 150).WithMessage("O nome da marca não pode ser maior que 150 caracteres.");
        }
    }
}
