/*
 * Validates a FornecedorTipo by requiring a type name of at most 150 characters.
 */
using FluentValidation;
using DRAMEREL.Domain.Cadastros.Entities;

namespace DRAMEREL.Domain.Cadastros.Scopes;

public class FornecedorTipoScope : AbstractValidator<FornecedorTipo>
{
    public FornecedorTipoScope()
    {
        NomeTipoScope();
    }
    private void NomeTipoScope()
    {
        // The custom message follows NotNull, so an empty name reports NotEmpty's default message.
        RuleFor(x => x.NomeTipo)
            .NotEmpty()
            .NotNull()
            .WithMessage("Informe o nome do tipo do fornecedor.")
            .MaximumLength(150)
            .WithMessage("O nome tipo não pode exceder a quantidade de 150 caracteres.");
    }
}
