/*
 * Validates a ClienteTipo, requiring NomeTipo to be present and at most 150 characters long.
 */
using FluentValidation;
using DRAMEREL.Domain.Cadastros.Entities;

namespace DRAMEREL.Domain.Cadastros.Scopes
{
    public class ClienteTipoScope : AbstractValidator<ClienteTipo>
    {
        public ClienteTipoScope()
        {
            NomeTipoScope();
        }

        private void NomeTipoScope()
        {
            // A null name fails both NotEmpty and NotNull, while a blank or whitespace-only name
            // fails NotEmpty alone.
            RuleFor(x => x.NomeTipo)
                .NotEmpty().WithMessage("Informe o nome do tipo de cliente")
                .NotNull().WithMessage("Informe o nome do tipo de cliente")
                .MaximumLength(150).WithMessage("O nome tipo não pode exceder a quantidade de 150 caracteres.");
        }
    }
}
