/*
 * FluentValidation rules for ProdutoSubgrupo with a single rule: NomeSubgrupo must not be null or
 * blank and may have at most 150 characters, so a 151-character name fails.
 */
using FluentValidation;
using DRAMEREL.Domain.Cadastros.Entities;

namespace DRAMEREL.Domain.Cadastros.Scopes
{
    public class ProdutoSubgrupoScopes : AbstractValidator<ProdutoSubgrupo>
    {
        public ProdutoSubgrupoScopes()
        {
            NomeSubgrupoScope();
        }

        private void NomeSubgrupoScope()
        {
            RuleFor(x => x.NomeSubgrupo)
                .NotEmpty()
                .WithMessage("Informe o nome do subgrupo")
                .NotNull()
                .WithMessage("Informe o nome do subgrupo")
                .MaximumLength(150)
                .WithMessage("O tamanho do campo nome do sub grupo não pode ser maior que 150 caracteres");
        }
    }
}
