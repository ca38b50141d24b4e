/*
 * Registers one rule for ProdutoModelo: NomeModelo must be present and no longer than 150
 * characters.
 */
using FluentValidation;
using DRAMEREL.Domain.Cadastros.Entities;

namespace DRAMEREL.Domain.Cadastros.Scopes
{
    public class ProdutoModeloScope : AbstractValidator<ProdutoModelo>
    {
        public ProdutoModeloScope()
        {
            NomeModeloScope();
        }

        private void NomeModeloScope()
        {
            // A null NomeModelo fails NotNull with its default text and NotEmpty with the custom
            // message; a 151-character name fails only the cap.
            RuleFor(x => x.NomeModelo)
                .NotNull()
                .NotEmpty()
                .WithMessage("Informe o nome do modelo")
                .MaximumLength(150)
                .WithMessage("O nome do modelo excede ao tamanho máximo de 150 caracteres.");
        }
    }


}
