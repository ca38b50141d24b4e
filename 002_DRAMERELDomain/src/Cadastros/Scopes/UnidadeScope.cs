/*
 * FluentValidation rules for Unidade, requiring a non-empty Id and a Descricao that is present, at
 * most 150 characters long and different from Id.
 */
using FluentValidation;
using DRAMEREL.Domain.Cadastros.Entities;

namespace DRAMEREL.Domain.Cadastros.Scopes
{
    public class UnidadeScope : AbstractValidator<Unidade>
    {
        public UnidadeScope()
        {
            IdScopeValido();
            DescricaoScopeValida();
        }

        private void IdScopeValido()
        {
            RuleFor(c => c.Id).
                NotEmpty()
                .WithMessage("A sigla é obrigatória");
        }

        private void DescricaoScopeValida()
        {
            // NotEqual uses the default string equality, which is case-sensitive: Descricao "UN"
            // with Id "UN" fails, while "un" passes.
            RuleFor(c => c.Descricao).
                NotEmpty()
                .WithMessage("A descrição é obrigatória.")
                .Length(0, 150)
                .WithMessage("A descrição não pode ser maior que 150 caracteres")
                .NotEqual(x => x.Id)
                .WithMessage("A descrição não pode ser igual a sigla.");
        }
    }
}
