/*
 * Registers a single rule for FuncionarioTipo that requires NomeTipo and caps its length.
 */
using FluentValidation;
using DRAMEREL.Domain.Cadastros.Entities;

namespace DRAMEREL.Domain.Cadastros.Scopes
{
    public class FuncionarioTipoScope : AbstractValidator<FuncionarioTipo>
    {
        public FuncionarioTipoScope()
        {
            NomeTipoScope();
        }

        private void NomeTipoScope()
        {
            // Each WithMessage attaches to the validator just before it, so the required-name
            // message belongs to NotNull; an empty or whitespace name reports NotEmpty's default
            // text instead.
            RuleFor(x => x.NomeTipo)
                .NotEmpty()
                .NotNull()
                .WithMessage("Informe o nome do tipo de funcionário.")
                .MaximumLength(150)
                .WithMessage("O tamanho máximo para o nome é de 150 caracteres.");
                
        }
    }
}
