/*
 * Declares FluentValidation rules for a Funcionario: the constructor registers one rule per field,
 * and a later Validate call runs them all in that order and collects each failure message. Only
 * upper length bounds and a non-negative salary are checked, so no field here is required.
 */
using FluentValidation;
using DRAMEREL.Domain.Cadastros.Entities;

namespace DRAMEREL.Domain.Cadastros.Scopes
{
    public class FuncionarioScope : AbstractValidator<Funcionario>
    {
        public FuncionarioScope()
        {
            NumeroCartaoScopeValido();

            NumeroPisScopeValido();

            SalarioScopeValido();

            ObservacaoScopeValido();
        }

        private void NumeroCartaoScopeValido()
        {
            // MaximumLength skips null, so a missing card number passes, while a 41-character
            // value fails.
            RuleFor(x => x.NumeroCartao)
                .MaximumLength(40)
                .WithMessage("O tamanho máximo para o cartão de identificação é de 40 caracteres.");
        }

        private void NumeroPisScopeValido()
        {
            RuleFor(x => x.NumeroPis)
                .Length(0, 12)
                .WithMessage("O número do pis não pode ser maior que 12 caracteres.");
        }

        private void SalarioScopeValido()
        {
            // A salary of exactly 0 passes; only values below zero are rejected.
            RuleFor(x => x.Salario)
                .GreaterThanOrEqualTo(0)
                .WithMessage("O salário não pode ser negativo.");
        }

        private void ObservacaoScopeValido()
        {
            RuleFor(x => x.Observacao)
                .Length(0, 1000)
                .WithMessage("A observação não pode ser maior que 1000 caracteres.");
        }
    }
}
