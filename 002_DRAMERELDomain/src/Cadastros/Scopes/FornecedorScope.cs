/*
 * Validates a Fornecedor with one rule: the observation may be empty but must not exceed 1000
 * characters.
 */
using FluentValidation;
using DRAMEREL.Domain.Cadastros.Entities;
namespace DRAMEREL.Domain.Cadastros.Scopes;

public class FornecedorScope : AbstractValidator<Fornecedor>
{
    public FornecedorScope()
    {
        ObservacaoScopeValido();
    }
    private void ObservacaoScopeValido() =>
        RuleFor(c => c.Observacao).Length(0, 1000).WithMessage("O observação não pode ser maior que 1000 caracteres.");
}
